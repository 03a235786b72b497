/*
 * Turns the completion arguments of an asynchronous web service call into the exception types the
 * presentation layer handles, or null when the call succeeded. Checks run in a fixed order:
 * missing arguments, then an error, then cancellation. Errors are split into typed service faults
 * carrying an error code, plain faults whose code is parsed from the message, connection-type
 * failures and everything else. EnsureExceptionWithMessage separately rebuilds typed faults so
 * their reason text shows the fault's code and message.
 */
using Renmevik.Model.Session;
using System;
using System.ComponentModel;
using System.Net;
using System.ServiceModel;

namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// Convert WebServiceClient asynchrone exceptions to ServiceException for Presenter View Model
    /// </summary>
    public class WebServiceClientResultException
    {
        public static Exception GetResultException(AsyncCompletedEventArgs e)
        {
            if (e == null)
            {
                return new Session.ServiceException("Error in IWebServiceClientResultException.GetResultException : AsyncCompletedEventArgs e is null");
            }
            else if (e.Error != null)
            {
                // The typed fault is tested first because FaultException<T> derives from
                // FaultException; checking the plain type first would send typed faults down the
                // message-parsing branch.
                if (e.Error is FaultException<MobileDeviceService.MobileWebServiceFault>)
                {
                    int code = -1;
                    var ex = e.Error as FaultException<MobileDeviceService.MobileWebServiceFault>;
                    if (ex != null)
                    {
                        code = ex.Detail.ErrorCode;
                        // Only detail code 4106 maps to ClientVersionIsOutdated; every other code
                        // becomes a remote exception of type Other.
                        if (code == 4106)
                            return new ServiceRemoteException(ex, ServiceRemoteException.RemoteExceptionTypeEnum.ClientVersionIsOutdated, ex.StackTrace);
                        else
                            return new ServiceRemoteException(ex, ServiceRemoteException.RemoteExceptionTypeEnum.Other, ex.StackTrace);
                    }
                    else
                        return new Exception("Error in IWebServiceClientResultException.GetResultException : MobileDeviceService.MobileWebServiceFault is null");
                }
                else if (e.Error is FaultException)
                {
                    // If the message is not a number, TryParse sets code to 0, which matches
                    // neither 30 nor 31. So a message of "31" yields the upgrade-required
                    // presenter error, while a message of "Timeout" yields a remote exception of
                    // type Other.
                    int code = -1;
                    FaultException ex = e.Error as FaultException;
                    if (ex != null)
                    {
                        // Retrieve code from the "message"
                        int.TryParse(ex.Message, out code);
                    }
                    if (code == 30)
                        return new ServiceRemoteException(ex, ServiceRemoteException.RemoteExceptionTypeEnum.ClientVersionIsOutdated, ex.StackTrace);
                    else if(code == 31)
                        return new PresenterDataErrorException(PresenterDataErrorExceptionDetail.ErrorAppVersionIsOutdatedUpgradeRequired, null);
                    else
                        return new ServiceRemoteException(e.Error, ServiceRemoteException.RemoteExceptionTypeEnum.Other, e.Error.StackTrace);
                }
                else if (e.Error is System.TimeoutException || // Raised when you cannot reach server
                 // Error when retrieving the secuirty token
                  e.Error is CommunicationException ||
                  e.Error is WebException ||
                  // Other internal errors
                  e.Error is InternalInvalidTokenException ||
                  e.Error is InternalNetworkDownException
                 )
                {
                    // Timeouts, communication and web failures, and the internal token and
                    // network-down exceptions are all reported as connection problems that wrap
                    // the original error.
                    return new ServiceConnectionException(e.Error);
                }
                else
                {
                    return new ServiceException(e.Error);
                }
            }
            else if (e.Cancelled)
            {
                // Cancellation is only reported when there is no error; an error takes precedence.
                return new ServiceCancelledException();
            }
            // Null means the call completed without error and was not cancelled.
            return null;
        }

        /// <summary>
        /// Convert server exceptions to Presenter data service exceptions
        /// </summary>
        /// <param name="exception"></param>
        /// <returns></returns>
        public static Exception EnsureExceptionWithMessage(Exception exception)
        {
            if (exception == null)
                return null;
            // Anything other than the typed fault, including a plain FaultException, is returned
            // as it is.
            if (!(exception is FaultException<MobileDeviceService.MobileWebServiceFault>))
            {
                return exception;
            }

            // Rebuild the MobileWebServiceFault exception with a readable reason
            var faultException = exception as FaultException<MobileDeviceService.MobileWebServiceFault>;
            if (faultException == null)
                return exception;
            var fault = faultException.Detail;
            if (fault == null)
                return exception;
            // For example, error code 12 with message "x" produces the reason
            // "MobileWebServiceFault Error Code = 12 Message = x".
            string reasonText = string.Format("MobileWebServiceFault Error Code = {0} Message = {1}", fault.ErrorCode, fault.Message);
            var reason = new FaultReason(reasonText);
            // A new exception is built around the same fault detail; the input exception itself is
            // not modified.
            return new FaultException<MobileDeviceService.MobileWebServiceFault>(fault, reason);
        }
    }
}
