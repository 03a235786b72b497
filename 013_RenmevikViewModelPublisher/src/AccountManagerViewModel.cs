/*
 * Exposes account creation to the view. CreateAccount raises a busy flag and passes the fields of
 * its AccountInfoViewModel to the account manager. The manager's completion or failure callback
 * clears the flag and is re-raised as this view model's event, through the dispatcher when there
 * is one. A failure that comes without an exception gets one whose message is the localized text
 * for its status.
 */
using System;
using Renmevik.Common;
using Renmevik.DCPSecurity.Base;
using Renmevik.Model.Session;
using Renmevik.ViewModel.Publisher.Resources;

namespace Renmevik.ViewModel.Publisher
{
    /// <summary>
    /// Creates an account through the session's account manager; the answer is raised on the
    /// interface thread.
    /// </summary>
    public class AccountManagerViewModel : BindableObject, IAccountManagerViewModel
    {
        private readonly IAccountManager m_accountManager;
        private readonly AccountInfoViewModel m_accountInfoViewModel = new AccountInfoViewModel();
        private bool m_isCreatingAccount;

        public AccountManagerViewModel(IAccountManager accountManager)
        {
            m_accountManager = accountManager;
            // Both handlers are attached once in the constructor and capture this instance.
            m_accountManager.AccountCreationCompleted += (sender, result) => OnUIThread(() =>
            {
                IsCreatingAccount = false;
                AccountCreated?.Invoke(this, new AccountCreationSuccessEventArgs(result));
            });
            m_accountManager.AccountCreationFailed += (sender, status, error) => OnUIThread(() =>
            {
                IsCreatingAccount = false;
                // For example, status EmailAlreadyInUse with a null error raises an exception
                // whose message is IDS_ACCOUNT_EMAIL_EXISTS.
                AccountCreationFailed?.Invoke(this, error ?? new Exception(GetStatusText(status)));
            });
        }

        public event AccountCreationSuccessEventHandler AccountCreated;
        public event AccountCreationFailEventHandler AccountCreationFailed;

        public AccountInfoViewModel AccountInfoViewModel
        {
            get { return m_accountInfoViewModel; }
        }

        public bool IsCreatingAccount
        {
            get { return m_isCreatingAccount; }
            // CanCreateAccount depends on this flag, so both notifications are raised.
            private set
            {
                m_isCreatingAccount = value;
                RaisePropertyChanged("IsCreatingAccount");
                RaisePropertyChanged("CanCreateAccount");
            }
        }

        public bool CanCreateAccount
        {
            get { return !IsCreatingAccount && m_accountInfoViewModel.IsValid; }
        }

        public void CreateAccount()
        {
            // The flag is set before the call. If the manager reports back synchronously with no
            // dispatcher, the handler's reset is then not overwritten.
            IsCreatingAccount = true;
            AccountInfoViewModel info = m_accountInfoViewModel;
            m_accountManager.CreateAccount(info.Username, info.Email, info.Password, null, info.ClientAppInfo);
        }

        /// <summary>
        /// Any status not listed, including a new value, maps to the unknown-error text.
        /// </summary>
        private static string GetStatusText(CreateAccountOperationStatusEnum status)
        {
            switch (status)
            {
                case CreateAccountOperationStatusEnum.UsernameAlreadyInUse: return PublisherViewModelStrings.IDS_ACCOUNT_USERNAME_EXISTS;
                case CreateAccountOperationStatusEnum.EmailAlreadyInUse: return PublisherViewModelStrings.IDS_ACCOUNT_EMAIL_EXISTS;
                case CreateAccountOperationStatusEnum.UserNameIncorrectSyntax: return PublisherViewModelStrings.IDS_ACCOUNT_USERBADSYNTAX;
                case CreateAccountOperationStatusEnum.EmailIncorrectSyntax: return PublisherViewModelStrings.IDS_ACCOUNT_EMAILBADSYNTAX;
                case CreateAccountOperationStatusEnum.PasswordIncorrectSyntax: return PublisherViewModelStrings.IDS_ACCOUNT_PWDBADSYNTAX;
                case CreateAccountOperationStatusEnum.AccountQuotaFromAppReached: return PublisherViewModelStrings.IDS_ACCOUNT_APPQUOTA;
                case CreateAccountOperationStatusEnum.PasswordStrengthTooWeak: return PublisherViewModelStrings.IDS_ACCOUNT_PWDTOOWEAK;
                default: return PublisherViewModelStrings.IDS_ACCOUNT_UNKNOWN;
            }
        }

        /// <summary>
        /// With a dispatcher the action is queued with BeginInvoke. Without one it runs at once on
        /// the calling thread.
        /// </summary>
        private void OnUIThread(Action action)
        {
            IExtendedDispatcher dispatcher = Dispatcher;
            if (dispatcher != null)
                dispatcher.BeginInvoke(action);
            else
                action();
        }
    }
}
