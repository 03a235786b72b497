/*
 * Declares the contract for the account creation wizard view model: a current page and title,
 * moving forward and cancelling with their commands, and a close request. It also declares the
 * channel types, access levels and success or failure delegates used during account and channel
 * creation.
 */
using Renmevik.Model;
using System.Windows.Input;
using System.ComponentModel;
using System;
using Renmevik.Windows.Input;

namespace Renmevik.ViewModel.Publisher
{
    #region Account Creation Wizard
    public interface IAccountCreationWizardViewModel : INotifyPropertyChanged, ICommandBinding, IMainViewModel, IViewModelBase
    {
        IAccountManagerViewModel AccountManagerViewModel { get; set; }

		event RequestCloseEventHandler RequestClose;
        IViewModelBase CurrentPage { get;}
        string CurrentTitle { get; }
        bool IsLastPage { get; }
		void MoveNext();
		void Cancel();

		bool CanCancel { get; }
		bool CanMoveNext { get; }

		ICommand MoveNextCommand { get; }
		ICommand CancelCommand { get; }
    }

	#endregion // Account Creation Wizard

	#region Account Creation Stuff
	/// <summary>
	/// Undefined is 0, the value an unset ChannelType field holds by default.
	/// </summary>
	public enum ChannelType : int
	{
		Undefined = 0,
		FreeChannel = 1,
		StandardChannel = 2,
		PremiumChannel = 3
	}

	public delegate void ChannelCreationSuccessEventHandler(object sender, long channelId);
	public delegate void ChannelCreationFailEventHandler(object sender, Exception error);

	public delegate void AccountCreationSuccessEventHandler(object sender, AccountCreationSuccessEventArgs e);
    public delegate void AccountCreationFailEventHandler(object sender, Exception error);
    public enum CollectionAccessType : int
    {
        /// <summary>
        /// Limited and Private take the implicit values 1 and 2.
        /// </summary>
        Public = 0,
        Limited,
        Private,
    }
	#endregion
}
