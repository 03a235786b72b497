/*
 * Gives the web session its account operations: one shared personal channel, a cache of channel
 * managers keyed by channel id, and three ways to create an account. Each creation call builds its
 * own web service client, subscribes to that client's completion event and then starts the
 * asynchronous call. The completion maps the outcome onto AccountCreationFailed or onto one of the
 * two success events. The session manager passed to the constructor is handed on to every channel
 * object made here.
 */
using System;
using System.Collections.Generic;
using Renmevik.Common;
using Renmevik.DCPSecurity.Base;
using Renmevik.Model.Session;

namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// Account of the web session: account creation, the personal channel, and one channel manager
    /// per channel.
    /// </summary>
    public class AccountManager : BindableObject, IAccountManager
    {
        public AccountManager(ISessionManager sessionManager)
        {
            m_sessionManager = sessionManager;
            m_personalChannel = new PersonalChannel(sessionManager);
        }

        public event AccountCreationCompletedHandler AccountCreationCompleted;

        public event ExternalAccountCreationCompletedHandler ExternalAccountCreationCompleted;

        public event AccountCreationFailedHandler AccountCreationFailed;

        public IPersonalChannel PersonalChannel
        {
            get { return m_personalChannel; }
        }

        /// <summary>
        /// The same manager is handed out for a channel every time.
        /// </summary>
        public IChannelManager GetChannelManager(long channelId)
        {
            // The dictionary is its own lock, so two callers asking for the same id, say 5, cannot
            // both miss the lookup and add two managers; the second caller gets the instance the
            // first one stored.
            lock (m_channelManagers)
            {
                ChannelManager channelManager;
                if (!m_channelManagers.TryGetValue(channelId, out channelManager))
                {
                    channelManager = new ChannelManager(m_sessionManager, channelId);
                    m_channelManagers.Add(channelId, channelManager);
                }
                return channelManager;
            }
        }

        public void CreateAccount(string username, string email, string password, CreateAccountOptionalInfo accountInfo, ClientAppInfo appInfo)
        {
            // A fresh client per call means the handler below is attached once and answers only
            // this request.
            WebServiceClient client = WebServiceClient.Create();
            client.CreateAccountCompleted += (sender, e) =>
            {
                // There are three outcomes: a call error reports AccountNotOk with the exception,
                // a status other than AccountOk reports that status with no exception, and only
                // AccountOk raises AccountCreationCompleted.
                Exception error = e.GetWCFClientResultException();
                if (error != null)
                {
                    AccountCreationFailed?.Invoke(this, CreateAccountOperationStatusEnum.AccountNotOk, error);
                }
                else if (e.Result.OperationStatus != CreateAccountOperationStatusEnum.AccountOk)
                {
                    AccountCreationFailed?.Invoke(this, e.Result.OperationStatus, null);
                }
                else
                {
                    AccountCreationCompleted?.Invoke(this, e.Result);
                }
            };
            client.CreateAccountAsync(username, email, password, appInfo, accountInfo);
        }

        /// <summary>
        /// An external login creates the account on first use.
        /// </summary>
        public void CreateAccount(ExternalLoginInfo externalLoginInfo)
        {
            WebServiceClient client = WebServiceClient.Create();
            // External and automatic creation share OnExternalAccountCreated, since both complete
            // with a CreateSecurityTokenResult.
            client.CreateExternalLoginSecurityTokenCompleted += OnExternalAccountCreated;
            client.CreateExternalLoginSecurityTokenAsync(externalLoginInfo);
        }

        /// <summary>
        /// An automatic login id from the relay sign-in stands for an account created there.
        /// </summary>
        public void CreateAccount(AutomaticLoginInfo automaticLoginInfo)
        {
            WebServiceClient client = WebServiceClient.Create();
            client.CreateAutomaticSecurityTokenCompleted += OnExternalAccountCreated;
            client.CreateAutomaticSecurityTokenAsync(automaticLoginInfo);
        }

        private void OnExternalAccountCreated(object sender, AsyncCompletedEventArgs<CreateSecurityTokenResult> e)
        {
            Exception error = e.GetWCFClientResultException();
            // The error test comes first because Result rethrows the call's error. A reply whose
            // status is not Success is turned into an error, so both kinds of failure leave
            // through the same branch.
            if (error == null && e.Result.OperationStatusFromInt != CreateSecurityTokenOperationStatusEnum.Success)
            {
                error = new SessionModelException("Account creation refused: " + e.Result.OperationStatusFromInt);
            }
            if (error != null)
            {
                AccountCreationFailed?.Invoke(this, CreateAccountOperationStatusEnum.AccountNotOk, error);
                return;
            }
            ExternalAccountCreationCompleted?.Invoke(this, e.Result);
        }

        private ISessionManager m_sessionManager;
        private PersonalChannel m_personalChannel;
        /// <summary>
        /// Filled only by GetChannelManager; entries are never removed.
        /// </summary>
        private Dictionary<long, ChannelManager> m_channelManagers = new Dictionary<long, ChannelManager>();
    }
}
