using System;
using System.ComponentModel;
using System.ServiceModel;
using Renmevik.Common;
using Renmevik.Component.ReporterLib;
using Renmevik.Model.Session;

namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// The application's policy for service calls that fail: which failures are tried again, and
    /// whether the user is asked first.
    /// </summary>
    public class QueryRetryStrategy
    {
        /// <summary>
        /// Without asking the user, a call is sent at most this many times.
        /// </summary>
        private const int MAX_ATTEMPTS = 3;

        private static readonly QueryRetryStrategy g_instance = new QueryRetryStrategy();

        public static QueryRetryStrategy Instance
        {
            get { return g_instance; }
        }

        public bool DoRetryOnTimeout { get; set; }

        public bool DoRetryOnNetworkError { get; set; }

        public bool DoRetryOnInvalidToken { get; set; }

        public bool AskUserBeforeRetry { get; set; }

        public IErrorReporter ErrorReporter { get; set; }

        public IComponentLogger ComponentLogger { get; set; }

        /// <summary>
        /// True when the policy sends the call again after this failure.
        /// </summary>
        public bool IsRetryable(Exception error)
        {
            if (error is TimeoutException)
            {
                return DoRetryOnTimeout;
            }
            if (error is InternalInvalidTokenException)
            {
                return DoRetryOnInvalidToken;
            }
            if ((error is CommunicationException && !(error is FaultException)) || error is System.Net.WebException || error is InternalNetworkDownException)
            {
                return DoRetryOnNetworkError;
            }
            return false;
        }

        /// <summary>
        /// Decides what follows a failed attempt: retry runs the call again, giveUp delivers the
        /// failure. When the user is asked, the answer arrives through the error reporter.
        /// </summary>
        internal void HandleFailure(string name, Exception error, int attempts, bool askUser, Action retry, Action giveUp)
        {
            IErrorReporter reporter = ErrorReporter;
            if (askUser && reporter != null)
            {
                object state = new object();
                EventHandler<UserExceptionConfirmationEventArgs> onConfirmed = null;
                onConfirmed = (sender, e) =>
                {
                    if (e.UserState != state)
                    {
                        return;
                    }
                    reporter.UserExceptionConfirmed -= onConfirmed;
                    if (e.Confirmation == UserExceptionConfirmation.Retry || e.Confirmation == UserExceptionConfirmation.Yes)
                    {
                        retry();
                    }
                    else
                    {
                        giveUp();
                    }
                };
                reporter.UserExceptionConfirmed += onConfirmed;
                reporter.ConfirmException(WebServiceClientResultException.EnsureExceptionWithMessage(error), state);
                return;
            }
            if (attempts < MAX_ATTEMPTS)
            {
                if (ComponentLogger != null)
                {
                    LogHelper.LogWarning(ComponentLogger, name + ": attempt " + attempts + " failed (" + error.Message + "), trying again");
                }
                retry();
                return;
            }
            giveUp();
        }
    }
}
