using System.ComponentModel;
using System.Linq;

using Renmevik.DCPSecurity.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Allows to access account manager properties and perform account manager related
    /// operation.
    /// </summary>
    public interface IAccountManager : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts a request to create a new account instance in DCP.
        /// </summary>
        /// <param name="username">The username or login of an user.</param>
        /// <param name="email">The email address of an user.</param>
        /// <param name="password">A password for the credentials.</param>
        /// <param name="accountInfo">The optional account info.</param>
        /// <param name="appInfo">The optional application info.</param>
        void CreateAccount(string username, string email, string password, CreateAccountOptionalInfo accountInfo, ClientAppInfo appInfo);

        /// <summary>
        /// Starts a request to create a new account instance in DCP.
        /// </summary>
        /// <param name="externalLoginInfo">the external login information.</param>
        void CreateAccount(ExternalLoginInfo externalLoginInfo);

        /// <summary>
        /// Starts a request to create a new account instance in DCP.
        /// </summary>
        /// <param name="automaticLoginInfo">the automatic login information.</param>
        void CreateAccount(AutomaticLoginInfo automaticLoginInfo);

        /// <summary>
        /// Access the personal channel model instance.
        /// </summary>
        IPersonalChannel PersonalChannel { get; }

        /// <summary>
        /// Access a model channel manager
        /// </summary>
        /// <param name="channelId">the channel id from the account.</param>
        /// <returns>the <see cref="IChannelManager"/> instance.</returns>
        IChannelManager GetChannelManager(long channelId);

        /// <summary>
        /// Event raised when an account creation process successfully completes.
        /// </summary>
        event AccountCreationCompletedHandler AccountCreationCompleted;

        /// <summary>
        /// Event raised when an external account creation process successfully completes.
        /// </summary>
        event ExternalAccountCreationCompletedHandler ExternalAccountCreationCompleted;

        /// <summary>
        /// Event raised when an account creation process failed.
        /// </summary>
        event AccountCreationFailedHandler AccountCreationFailed;
    }
}
