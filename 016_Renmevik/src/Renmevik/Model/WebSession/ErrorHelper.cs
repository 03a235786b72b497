using System;
using System.ComponentModel;

namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// Turns the outcome of a service call into the application's exception, or null when it succeeded.
    /// </summary>
    public static class ErrorHelper
    {
        public static Exception GetWCFClientResultException(this AsyncCompletedEventArgs e)
        {
            return WebServiceClientResultException.GetResultException(e);
        }

        /// <summary>
        /// As GetWCFClientResultException, and a call that succeeded without a result is an error too.
        /// </summary>
        public static Exception ValidateDataServiceWCFClientResult<T>(AsyncCompletedEventArgs<T> e)
        {
            Exception error = GetWCFClientResultException(e);
            if (error == null && e.Result == null)
            {
                error = new Renmevik.Model.Session.ServiceException("The service returned no result");
            }
            return error;
        }
    }
}
