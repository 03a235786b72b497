/*
 * Declares the session contract used by view models such as the collection lister: token, server,
 * login state and user, plus calls to log in, sign in, log out, refresh or upgrade the token, and
 * manage activations. Each method returns void, so results reach callers only through the declared
 * events, property changes or exceptions. The interface holds no code, so what each call does
 * rests on its implementer.
 */
using System;
using System.ComponentModel;

using Renmevik.DCPSecurity.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// The signed-in state of one server session: security token, user, server base URL; and the
    /// calls that sign in, sign out and upgrade the token. A new token is announced through
    /// PropertyChanged ("SecurityToken").
    /// </summary>
    public interface ISessionManager : INotifyPropertyChanged
    {
        event LoginSuccessHandler LoggedIn;

        /// <summary>
        /// LoginFailed and LogoutFailed share one handler type, which carries the token result and
        /// the exception.
        /// </summary>
        event LoginoutErrorHandler LoginFailed;

        event LogoutSuccessHandler LoggedOut;

        event LoginoutErrorHandler LogoutFailed;

        event UserInfoRetrieveErrorHandler UserInfoRetrieveError;

        event UpgradeSecurityTokenErrorHandler UpgradeSecurityTokenFailed;

        event UpgradeSecurityTokenSuccessHandler UpgradeSecurityTokenSuccess;

        event CreateActivationResultHandler CreateActivationResult;

        event CreateActivationErrorHandler CreateActivationFailed;

        event SignInResponseHandler SignInResponse;

        string SecurityToken { get; set; }

        string Server { get; set; }

        bool IsUserLoggedIn { get; set; }

        UserInfo UserInfo { get; set; }

        string UserName { get; }

        string Password { get; }

        string ClientDomain { get; }

        string AutomaticLoginId { get; }

        LogoutStrategy LogoutStrategy { get; set; }

        int SecurityTokenAutoRefreshIntervalInSec { get; set; }

        void Init(string securityToken, bool isUserLoggedIn);

        string GetLoginUrl(LoginMessageTypeEnum loginMessageTypeEnum, string redirectAfterLoginUrl);

        void RefreshToken();

        void RefreshUserInfo();

        /// <summary>
        /// Five overloads: user name and password, an automatic login id, or one of three info
        /// objects.
        /// </summary>
        void Login(string userName, string password);

        void Login(LoginInfo loginInfo);

        void Login(string automaticLoginId);

        void Login(AutomaticLoginInfo automaticLoginInfo);

        void Login(ExternalLoginInfo externalLoginInfo);

        void Logout(ClientAppInfo appInfo);

        void UpgradeSecurityToken(Guid accessId, long collectionId);

        void CreateActivation(string deviceId, string deviceName, Guid productId);

        void RevokeActivation(string deviceId, string deviceName, Guid productId);

        /// <summary>
        /// SignIn repeats the Login overloads that take info objects, but has no user name or login
        /// id form.
        /// </summary>
        void SignIn(LoginInfo loginInfo);

        void SignIn(AutomaticLoginInfo automaticLoginInfo);

        void SignIn(ExternalLoginInfo externalLoginInfo);
    }
}
