using System.ComponentModel;

namespace Renmevik.ViewModel.Publisher
{
    /// <summary>
    /// Creates an account from the fields of its account info.
    /// </summary>
    public interface IAccountManagerViewModel : INotifyPropertyChanged
    {
        event AccountCreationSuccessEventHandler AccountCreated;
        event AccountCreationFailEventHandler AccountCreationFailed;

        AccountInfoViewModel AccountInfoViewModel { get; }
        bool IsCreatingAccount { get; }
        bool CanCreateAccount { get; }

        void CreateAccount();
    }
}
