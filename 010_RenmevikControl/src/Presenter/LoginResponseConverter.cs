/*
 * Turns the outcome of a sign-in attempt into a message the user can read, for a multi-binding.
 * The first bound value chooses the path: a bare status enum goes to the first FormatLoginResponse
 * overload and a token result object goes to the second. An optional second bound value supplies
 * the exception from the attempt. Both overloads map each status to a PresenterCommonStrings
 * entry, except that NotLoggedIn with an exception that is not a connection failure shows that
 * exception's own message. The overloads are public and static, so they can also be called without
 * a binding.
 */
using Renmevik.Control.Presenter.Resources;
using Renmevik.DCPSecurity.Base;
using Renmevik.Model.Session;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Renmevik.Control.Presenter
{
    /// <summary>
    /// Converts a login status or login result to a displayable message
    /// </summary>
    public class LoginResponseConverter : IMultiValueConverter
    {
        /// <summary>
        /// Reads value[0] without a length check, so an empty array throws. value[1] is read only
        /// when present and is ignored unless it is an Exception.
        /// </summary>
        public object Convert(object[] value, Type targetType,
          object parameter, CultureInfo culture)
        {
            if (value[0] is CreateSecurityTokenOperationStatusEnum )
            {
                CreateSecurityTokenOperationStatusEnum operationStatus = (CreateSecurityTokenOperationStatusEnum)value[0];
                Exception ex = value.Length > 1 ? value[1] as Exception : null;
                return FormatLoginResponse(operationStatus, ex);
            }
            else if (value[0] is CreateSecurityTokenResult )
            {
                // The type check above ensures the as cast gives a non-null result here.
                CreateSecurityTokenResult createSecurityTokenResult = value[0] as CreateSecurityTokenResult;
                Exception ex = value.Length > 1 ? value[1] as Exception : null;
                return FormatLoginResponse(createSecurityTokenResult, ex);
            }

            // Any other first value, including null, gives a null binding result rather than a
            // message.
            return null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes,
          object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Return a string indicating the Authentication Result after the user attempted an authentication
        /// </summary>
        /// <param name="operationStatus"></param>
        /// <param name="loginResponseException"></param>
        /// <returns></returns>
        public static string FormatLoginResponse(CreateSecurityTokenOperationStatusEnum operationStatus, Exception loginResponseException)
        {
            // Compares the status with each handled value in turn. AutomaticLoginFailed,
            // ErrorOccurredWhileLoggingIn and Unknown have no branch and reach the final ToString.
            if (operationStatus == CreateSecurityTokenOperationStatusEnum.LockedUser)
                return PresenterCommonStrings.IDS_LOGINSTATUS_LOCKED;
            else if (operationStatus == CreateSecurityTokenOperationStatusEnum.MaintenanceError)
                return PresenterCommonStrings.IDS_LOGINSTATUS_MAINTENANCE;
            else if (operationStatus == CreateSecurityTokenOperationStatusEnum.InvalidDomain)
                return PresenterCommonStrings.IDS_LOGINSTATUS_INVALIDDOMAIN;
            else if (operationStatus == CreateSecurityTokenOperationStatusEnum.InvalidPassword)
                return PresenterCommonStrings.IDS_LOGINSTATUS_INVALIDPASSWORD;
            else if (operationStatus == CreateSecurityTokenOperationStatusEnum.InvalidUser)
                return PresenterCommonStrings.IDS_LOGINSTATUS_INVALIDUSERNAME;
            else if (operationStatus == CreateSecurityTokenOperationStatusEnum.NotLoggedIn)
            {
                // For NotLoggedIn the exception decides the text. With no exception the result is
                // the not-signed-in message, and a ServiceConnectionException gives the network
                // message. Any other exception shows its Message unchanged.
                if (loginResponseException != null)
                {
                    if (loginResponseException is ServiceConnectionException)
                        return PresenterCommonStrings.IDS_LOGINSTATUS_NETWORKDOWN;
                    else
                        return loginResponseException.Message;
                }
                else
                    return PresenterCommonStrings.IDS_LOGINSTATUS_NOTSIGNEDIN;
            }
            else if (operationStatus == CreateSecurityTokenOperationStatusEnum.InvalidEmail)
                return PresenterCommonStrings.IDS_LOGINSTATUS_EMAILINVALID;
            else if (operationStatus == CreateSecurityTokenOperationStatusEnum.Success)
                return PresenterCommonStrings.IDS_LOGINSTATUS_SIGNEDIN;
            // Example: ErrorOccurredWhileLoggingIn matches no branch above, so the result is the
            // text "ErrorOccurredWhileLoggingIn".
            return operationStatus.ToString();
        }

        /// <summary>
        /// Return a string indicating the Authentication Result after the user attempted an authentication
        /// </summary>
        /// <param name="createSecurityTokenResult"></param>
        /// <param name="loginResponseException"></param>
        /// <returns></returns>
        public static string FormatLoginResponse(CreateSecurityTokenResult createSecurityTokenResult, Exception loginResponseException)
        {
            // This fallback stays for ErrorOccurredWhileLoggingIn, Unknown and any status without
            // a case. The enum overload returns the status name for these instead.
            string message = "Unknown status";
            // Reads the status through OperationStatusFromInt. A null result argument would throw
            // here, though Convert only passes one that matched the type check.
            switch (createSecurityTokenResult.OperationStatusFromInt)
            {
                case CreateSecurityTokenOperationStatusEnum.Success:
                    message = PresenterCommonStrings.IDS_LOGINSTATUS_SIGNEDIN;
                    break;
                case CreateSecurityTokenOperationStatusEnum.MaintenanceError:
                    message = PresenterCommonStrings.IDS_LOGINSTATUS_MAINTENANCE;
                    break;
                case CreateSecurityTokenOperationStatusEnum.InvalidUser:
                    message = PresenterCommonStrings.IDS_LOGINSTATUS_INVALIDUSERNAME;
                    break;
                case CreateSecurityTokenOperationStatusEnum.InvalidPassword:
                    // InvalidPassword is split by IsPasswordDefined: when it is false the user
                    // gets the no-password message instead of the wrong-password one.
                    if (createSecurityTokenResult.IsPasswordDefined)
                        message = PresenterCommonStrings.IDS_LOGINSTATUS_INVALIDPASSWORD;
                    else
                        message = PresenterCommonStrings.IDS_LOGINSTATUS_NOPASSWORDDEFINED;
                    break;
                case CreateSecurityTokenOperationStatusEnum.LockedUser:
                    message = PresenterCommonStrings.IDS_LOGINSTATUS_LOCKED;
                    break;
                case CreateSecurityTokenOperationStatusEnum.InvalidDomain:
                    message = PresenterCommonStrings.IDS_LOGINSTATUS_INVALIDDOMAIN;
                    break;
                case CreateSecurityTokenOperationStatusEnum.NotLoggedIn:
                    // Uses the same exception rules as the NotLoggedIn branch of the enum
                    // overload.
                    if (loginResponseException != null)
                    {
                        if (loginResponseException is ServiceConnectionException)
                            message = PresenterCommonStrings.IDS_LOGINSTATUS_NETWORKDOWN;
                        else
                            message = loginResponseException.Message;
                    }
                    else
                        message = PresenterCommonStrings.IDS_LOGINSTATUS_NOTSIGNEDIN;
                    break;
                // AutomaticLoginFailed has its own message here, while the enum overload shows the
                // status name for it.
                case CreateSecurityTokenOperationStatusEnum.AutomaticLoginFailed:
                    message = PresenterCommonStrings.IDS_LOGINSTATUS_AUTOMATICLOGINFAILED;
                    break;
                case CreateSecurityTokenOperationStatusEnum.InvalidEmail:
                    message = PresenterCommonStrings.IDS_LOGINSTATUS_EMAILINVALID;
                    break;
                // These two cases are listed but leave the "Unknown status" text unchanged.
                case CreateSecurityTokenOperationStatusEnum.ErrorOccurredWhileLoggingIn:
                    break;
                case CreateSecurityTokenOperationStatusEnum.Unknown:
                    break;
            }

            return message;
        }
    }
}
