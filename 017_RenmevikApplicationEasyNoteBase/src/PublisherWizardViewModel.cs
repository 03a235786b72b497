/*
 * Runs a multi-page publishing dialog on top of one publisher view model, which is either a
 * document uploader or a tagging template uploader. CurrentPage holds whichever child view model
 * is shown: the login view, the upload destination view, the channel list, the collection list or
 * the account manager. Construction passes the login settings and credentials into the publisher
 * and subscribes to its child view models. It then binds the shared routed commands to local
 * handlers and picks the start page. From then on, PropertyChanged events from the children switch
 * pages, re-query commands, report errors and raise the PublishingStarted, PublishingFinished and
 * PublishingCancelled events. DisposeDerived removes the same subscriptions before disposing the
 * publisher.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

using Renmevik.Common;
using Renmevik.DCPSecurity.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Session;
using Renmevik.ViewModel;
using Renmevik.ViewModel.Publisher;
using Renmevik.ViewModel.Session;

namespace Renmevik.Application.EasyNote.Base
{
	public class PublisherWizardViewModel : DisposableViewModelBase, IPublisherWizardViewModel
	{
		#region Attributes
		/// <summary>
		/// The view model currently shown by the dialog. Callers compare it by reference or by type
		/// to decide which commands apply.
		/// </summary>
		private object m_currentPage;
		/// <summary>
		/// Receives the old m_currentPage on every assignment through the CurrentPage setter. The
		/// login start page set in the constructor bypasses that setter, so this stays null there.
		/// </summary>
		private object m_previousPage;
		private ILoginSettings m_loginSettings;
		private IMedialessPublisherViewModel m_publisherViewModel;
		private IAccountManagerViewModel m_accountManagerViewModel;
		private IChannelManagerViewModel m_channelManagerViewModel;
		private IUploadableCollectionListerViewModel m_uploadableCollectionListViewModel;
		/// <summary>
		/// The source item given to the public constructor. It is put back onto the uploader after
		/// a cancelled job.
		/// </summary>
		private IPresenterItem m_presenterItem;
		private bool m_hasNoChannels;
		/// <summary>
		/// Mirrors the channel lister's IsRetrievingData, copied in
		/// OnChannelListerViewModelPropertyChanged.
		/// </summary>
		private bool m_isRetrievingData;
		/// <summary>
		/// Starts true and is forced back to true whenever a login fails.
		/// </summary>
		private bool m_shouldDisplayChannelSelectionButton = true;
		/// <summary>
		/// Stays empty until Publish finds a reason the destination channel cannot take the upload.
		/// </summary>
		private string m_uploadErrorMessage = string.Empty;
		#endregion

		#region Constructor
		/// <summary>
		/// Shared setup for both public constructors. LoginSettings is passed to the publisher
		/// before the default destination is seeded. LoginViewModel is assigned before the lines
		/// that read its user name, password and events through the publisher.
		/// </summary>
		private PublisherWizardViewModel(IPresenterContext presenterContext, ILoginSettings loginSettings, ILoginViewModel loginViewModel, IAccountManagerViewModel accountManagerViewModel, IMedialessPublisherViewModel publisherViewModel)
		{
			this.m_loginSettings = loginSettings;
			this.m_publisherViewModel = publisherViewModel;
			this.m_accountManagerViewModel = accountManagerViewModel;

			this.m_publisherViewModel.LoginSettings = this.m_loginSettings;

			// Preselects the channel and collection named in the login settings as the upload
			// destination.
			this.m_publisherViewModel.UploadDestinationViewModel.SetDefaultDestination(this.m_loginSettings.DefaultChannel, this.m_loginSettings.DefaultCollection);

			this.m_publisherViewModel.LoginViewModel = loginViewModel;
			this.m_publisherViewModel.InitPresenterContext(presenterContext);
			this.m_publisherViewModel.LoginViewModel.UserName = this.m_loginSettings.Username;
			this.m_publisherViewModel.LoginViewModel.Password = this.m_loginSettings.Password;
			this.m_publisherViewModel.UploadDestinationViewModel.ChannelListerViewModel.ListTrialChannel=false;
			this.m_publisherViewModel.UploadDestinationViewModel.ChannelListerViewModel.ChainCollectionRetrieval = false;

			// These four subscriptions are removed one for one in DisposeDerived.
			this.m_publisherViewModel.LoginViewModel.PropertyChanged += new PropertyChangedEventHandler(OnLoginViewModelPropertyChanged);
			this.m_publisherViewModel.PublishingJobViewModel.PropertyChanged += new PropertyChangedEventHandler(OnPublishingJobViewModelPropertyChanged);
			this.m_publisherViewModel.UploadDestinationViewModel.PropertyChanged += new PropertyChangedEventHandler(OnUploadDestinationViewModelPropertyChanged);
			this.m_publisherViewModel.UploadDestinationViewModel.ChannelListerViewModel.PropertyChanged += new PropertyChangedEventHandler(OnChannelListerViewModelPropertyChanged);

			this.InitCommandBindings();

			// When not logged in, the login page is written to the field directly, so no
			// CurrentPage change is raised. Otherwise the destination page goes through the setter
			// and raises one.
			if (!this.m_publisherViewModel.LoginViewModel.IsUserLoggedIn)
				this.m_currentPage = this.m_publisherViewModel.LoginViewModel;
			else
				this.DisplayUploadDestinationView();
		}

		/// <summary>
		/// Wraps the match in a DocumentUploaderViewModel for the legacy document service kind, and
		/// keeps the match so a cancelled job can restore it.
		/// </summary>
		public PublisherWizardViewModel(IPresenterItemMatch presenterItemMatch, IPresenterContext presenterContext, ILoginSettings loginSettings, PublisherWizardMode mode, ILoginViewModel loginViewModel, IAccountManagerViewModel accountManagerViewModel)
			: this(presenterContext, loginSettings, loginViewModel, accountManagerViewModel, new DocumentUploaderViewModel(ContentPoolInfoServiceKind.LegacyDocument) { SourceDocument = presenterItemMatch })
		{
			this.m_presenterItem = presenterItemMatch;
		}

		/// <summary>
		/// Same as the document constructor, but wraps a tagging template in a
		/// TaggingTemplateUploaderViewModel.
		/// </summary>
		public PublisherWizardViewModel(IPresenterItemTaggingTemplate presenterItemTaggingTemplate, IPresenterContext presenterContext, ILoginSettings loginSettings, PublisherWizardMode mode, ILoginViewModel loginViewModel, IAccountManagerViewModel accountManagerViewModel)
			: this(presenterContext, loginSettings, loginViewModel, accountManagerViewModel, new TaggingTemplateUploaderViewModel() { SourceTaggingTemplate = presenterItemTaggingTemplate })
		{
			this.m_presenterItem = presenterItemTaggingTemplate;
		}
		#endregion

		#region Disposable Members
		/// <summary>
		/// Setting the two properties to null goes through their setters, which unhook their
		/// handlers. The ChannelManagerViewModel setter also re-queries PublishCommand.
		/// </summary>
		protected override void DisposeDerived()
		{
			this.UploadableCollectionListerViewModel = null;
			this.ChannelManagerViewModel = null;

			if (this.m_publisherViewModel != null)
			{
				// Unsubscribing with a new delegate works because delegates are equal when target
				// and method match.
				this.m_publisherViewModel.LoginViewModel.PropertyChanged -= new PropertyChangedEventHandler(OnLoginViewModelPropertyChanged);
				this.m_publisherViewModel.PublishingJobViewModel.PropertyChanged -= new PropertyChangedEventHandler(OnPublishingJobViewModelPropertyChanged);
				this.m_publisherViewModel.UploadDestinationViewModel.PropertyChanged -= new PropertyChangedEventHandler(OnUploadDestinationViewModelPropertyChanged);
				this.m_publisherViewModel.UploadDestinationViewModel.ChannelListerViewModel.PropertyChanged -= new PropertyChangedEventHandler(OnChannelListerViewModelPropertyChanged);
				this.m_publisherViewModel.Dispose();
				// Nulling the field makes a second dispose skip this block. CanCancelPublishing
				// and CanPublish also return false afterwards.
				this.m_publisherViewModel = null;
			}
		}
		#endregion

		#region IMainViewModel Members
		private bool m_isActive = false;
		public bool IsActive { get { return this.m_isActive; } }
		/// <summary>
		/// Activation runs only on an inactive-to-active change. Deactivation is always passed on
		/// to the publisher, whatever the current state.
		/// </summary>
		public void Activate(bool activate)
		{
			if (activate)
			{
				if (!this.m_isActive)
				{
					// A login is attempted only when the user is logged out and no token request
					// is in progress. An automatic login id takes precedence. Otherwise a normal
					// login is tried only if one is allowed, none has failed, and a password
					// exists, for example the one copied from the login settings in the
					// constructor.
					if (!this.m_publisherViewModel.LoginViewModel.IsUserLoggedIn && !this.m_publisherViewModel.LoginViewModel.IsRetrievingToken)
					{
						if (!string.IsNullOrEmpty(this.m_publisherViewModel.LoginViewModel.AutomaticLoginId))
							this.m_publisherViewModel.LoginViewModel.TryAutomaticLogin(true);
						else if (this.m_publisherViewModel.LoginViewModel.CanTryLogin && !this.m_publisherViewModel.LoginViewModel.HasLoginFailed
							&& !string.IsNullOrEmpty(this.m_publisherViewModel.LoginViewModel.Password))
							this.m_publisherViewModel.LoginViewModel.TryLogin();
					}

					this.m_publisherViewModel.Activate(true);
					this.m_isActive = true;
				}
			}
			else
			{
				m_publisherViewModel.Activate(false);
				this.m_isActive = false;
			}
		}
		#endregion

		#region IPublisherWizardViewModel Members
		public IMedialessPublisherViewModel DocumentUploaderViewModel { get { return this.m_publisherViewModel; } }

		/// <summary>
		/// Assigned only from UpdateChannelManager and DisposeDerived.
		/// </summary>
		public IChannelManagerViewModel ChannelManagerViewModel
		{
			get { return m_channelManagerViewModel; }

			private set
			{
				// Assigning the same instance again returns early, so the handler is never
				// attached twice.
				if (m_channelManagerViewModel == value)
					return;

				if (this.m_channelManagerViewModel != null)
					this.m_channelManagerViewModel.PropertyChanged -= new PropertyChangedEventHandler(OnChannelManagerViewModelPropertyChanged);

				this.m_channelManagerViewModel = value;
				// CanPublish depends on this field being non-null, so PublishCommand is re-queried
				// on every real change.
				this.RaiseCanExecuteChanged(this.PublishCommand);

				if (this.m_channelManagerViewModel != null)
					this.m_channelManagerViewModel.PropertyChanged += new PropertyChangedEventHandler(OnChannelManagerViewModelPropertyChanged);
			}
		}
		public IAccountManagerViewModel AccountManagerViewModel { get { return this.m_accountManagerViewModel; } }
		/// <summary>
		/// Gets the current view displayed by the dialog (i.e. either login view or publishing set up view)
		/// </summary>
		public object CurrentPage
		{
			get { return this.m_currentPage; }
			private set
			{
				// Each assignment raises CurrentPage even when the value is the same. It shifts
				// the old page into m_previousPage without raising PreviousPage.
				this.m_previousPage = this.m_currentPage;
				this.m_currentPage = value;
				this.RaisePropertyChanged("CurrentPage");
			}
		}

		/// <summary>
		/// Returns the page shown before the last CurrentPage assignment.
		/// </summary>
		public object PreviousPage
		{
			get { return this.m_previousPage; }
			private set
			{
				this.m_previousPage = value;
				this.RaisePropertyChanged("PreviousPage");
			}
		}

		/// <summary>
		/// Displays if any background activity is in progress.
		/// </summary>
		public bool IsRetrievingData
		{
			get { return this.m_isRetrievingData; }
			private set
			{
				// Equal values raise no notification, so repeated reports from the channel lister
				// stay silent.
				if (this.m_isRetrievingData == value)
					return;

				this.m_isRetrievingData = value;
				this.RaisePropertyChanged("IsRetrievingData");
			}
		}

		/// <summary>
		/// All three events are raised from OnPublishingJobViewModelPropertyChanged as the job's
		/// State changes.
		/// </summary>
		public event EventHandler PublishingCancelled;
		public event EventHandler PublishingFinished;
		public event EventHandler PublishingStarted;
		#endregion

		#region DisplayChannelOrCollectionList Command
		/// <summary>
		/// The commands are shared instances from PublisherWizardCommands. This instance only
		/// answers them through the local bindings added in InitCommandBindings.
		/// </summary>
		public ICommand PublishCommand
		{
			get { return PublisherWizardCommands.PublishCommand; }
		}
		public ICommand DisplayChannelListCommand { get { return PublisherWizardCommands.DisplayChannelListCommand; } }
		public ICommand DisplayCollectionListCommand { get { return PublisherWizardCommands.DisplayCollectionListCommand; } }

		public ICommand DisplayLoginCommand { get { return PublisherWizardCommands.DisplayLoginCommand; } }

		public bool CanCancelPublishing
		{
			get
			{
				// Returns false once the publisher has been disposed or has no job.
				if (this.m_publisherViewModel == null || this.m_publisherViewModel.PublishingJobViewModel == null)
					return false;
				return this.m_publisherViewModel.PublishingJobViewModel.CanCancel;
			}
		}

		public void CancelPublishing()
		{
			// Reads the job without null checks, so this must be called before disposal;
			// CanCancelPublishing is the guarded check.
			this.m_publisherViewModel.PublishingJobViewModel.Cancel();
		}

		public bool CanPublish
		{
			get
			{
				// Only checks that the needed objects exist. Whether the upload can really proceed
				// is decided inside Publish, which reports the reason instead.
				if (this.m_channelManagerViewModel == null || this.m_publisherViewModel == null || this.m_publisherViewModel.PublishingJobViewModel == null || this.m_publisherViewModel.UploadDestinationViewModel == null || this.m_publisherViewModel.UploadDestinationViewModel.DestinationChannel == null)
					return false;
				return true;
			}
		}

		/// <summary>
		/// If the job can resume, it logs and resumes. Otherwise it only sets UploadErrorMessage,
		/// from the trial-proxy check or the channel status. A status not matched in the switch
		/// leaves the previous message unchanged.
		/// </summary>
		public void Publish()
		{
			if (this.m_publisherViewModel.PublishingJobViewModel.CanResume)
			{
				// A missing channel or collection is logged with id -1.
				ViewModelBase.SystemUIHandlerStatic.LogInfo(string.Format(">>>>>> Start publishing with username = {0}, on Channel Id = {1} and Collection Id = {2}",
					this.m_publisherViewModel.LoginViewModel.UserName,
					 this.m_publisherViewModel.UploadDestinationViewModel.DestinationChannel != null ? this.m_publisherViewModel.UploadDestinationViewModel.DestinationChannel.Id : -1,
					  this.m_publisherViewModel.UploadDestinationViewModel.DestinationCollection != null ? this.m_publisherViewModel.UploadDestinationViewModel.DestinationCollection.Id : -1));
				this.m_publisherViewModel.PublishingJobViewModel.Resume();
			}
			else if (m_publisherViewModel.UploadDestinationViewModel.DestinationChannel.IsTrialProxy)
			{
				UploadErrorMessage = Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.IDS_CANNOT_PUBLISH_NEED_CONFIGURATION;
			}
			else
			{
				// For quota and expiry, the upgrade message wins over the increase or extend
				// message, which wins over the plain status message. For example, a quota-exceeded
				// channel that cannot extend features but can expand quota gets
				// IDS_CANNOT_PUBLISH_STORAGE_FULL_INCREASE.
				switch (this.m_channelManagerViewModel.ChannelStatus)
				{
					case ChannelStatusStateEnum.QuotaExceeded:
						if (this.m_channelManagerViewModel.CanExtendFeatures)
							UploadErrorMessage = Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.IDS_CANNOT_PUBLISH_STORAGE_FULL_UPGRADE;
						else if (this.m_channelManagerViewModel.CanExpandQuota)
							UploadErrorMessage = Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.IDS_CANNOT_PUBLISH_STORAGE_FULL_INCREASE;
						else
							UploadErrorMessage = Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.IDS_QUOTA_EXCEEDED_MESSAGE;
						break;
					case ChannelStatusStateEnum.Expired:
						if (this.m_channelManagerViewModel.CanExtendFeatures)
							UploadErrorMessage = Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.IDS_CANNOT_PUBLISH_VALIDITY_EXPIRED_UPGRADE;
						else if (this.m_channelManagerViewModel.CanExtendValidity)
							UploadErrorMessage = Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.IDS_CANNOT_PUBLISH_VALIDITY_EXPIRED_EXTEND;
						else
							UploadErrorMessage = Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.IDS_CHANNEL_EXPIRED_MESSAGE;
						break;
					case ChannelStatusStateEnum.Locked:
						UploadErrorMessage = Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.IDS_CHANNEL_LOCKED;
						break;
				}
			}
		}
		#endregion

		#region HideChannelOrCollectionList Command
		public ICommand HideChannelOrCollectionListCommand { get { return PublisherWizardCommands.HideChannelOrCollectionListCommand; } }
		#endregion

		#region DisplayUploadDestinationView Command
		public ICommand DisplayUploadDestinationViewCommand { get { return PublisherWizardCommands.DisplayUploadDestinationViewCommand; } }
		#endregion

		#region IDisplayCollectionListViewModel
		public IUploadableCollectionListerViewModel UploadableCollectionListerViewModel
		{
			get { return this.m_uploadableCollectionListViewModel; }
			// There is no same-value check. Reassigning the same instance unhooks and rehooks the
			// handler, which still leaves one subscription.
			set
			{
				if (this.m_uploadableCollectionListViewModel != null)
					this.m_uploadableCollectionListViewModel.PropertyChanged -= new PropertyChangedEventHandler(OnCollectionListViewModelPropertyChanged);

				this.m_uploadableCollectionListViewModel = value;

				if (this.m_uploadableCollectionListViewModel != null)
					this.m_uploadableCollectionListViewModel.PropertyChanged += new PropertyChangedEventHandler(OnCollectionListViewModelPropertyChanged);
			}
		}
		#endregion

		#region IDisplayUpdateErrorMessageViewModel Members

		public string UploadErrorMessage
		{
			get { return m_uploadErrorMessage; }
			set
			{
				// Raises a change on every set, so assigning the same message again still notifies
				// the view.
				m_uploadErrorMessage = value;
				this.RaisePropertyChanged("UploadErrorMessage");
			}
		}

		public bool ShouldDisplayChannelSelectionButton
		{
			get { return m_shouldDisplayChannelSelectionButton; }
			set 
			{ 
				m_shouldDisplayChannelSelectionButton = value;
				this.RaisePropertyChanged("ShouldDisplayChannelSelectionButton");
			}
		}


		#endregion

		#region IDisplayHasNoChannelsViewModel Members

		/// <summary>
		/// Returns a boolean set a true if the current user has no channels
		/// </summary>
		public bool HasNoChannels
		{
			get { return this.m_hasNoChannels; }
			set
			{
				// Set from the channel lister: true when content data is present and ContentCount
				// is 0.
				this.m_hasNoChannels = value;
				this.RaisePropertyChanged("HasNoChannels");
			}
		}
		#endregion

		#region Create Account
		/// <summary>
		/// The first call navigates to the account manager page. A call while that page is shown
		/// asks it to create the account.
		/// </summary>
		public void CreateAccount()
		{
			if (CurrentPage == m_accountManagerViewModel)
				m_accountManagerViewModel.CreateAccount();
			else
				CurrentPage = m_accountManagerViewModel;
		}

		public void CancelCreateAccount()
		{
			// Returns to the login page; the account manager page becomes PreviousPage.
			CurrentPage = m_publisherViewModel.LoginViewModel;
		}
		#endregion

		#region DisplayLogin
		public void DisplayLogin()
		{
			this.CurrentPage = this.m_publisherViewModel.LoginViewModel;
		}
		#endregion

		#region Command Bindings
		/// <summary>
		/// Called once from the constructor. It pairs each shared routed command with this
		/// instance's execute and can-execute handlers.
		/// </summary>
		private void InitCommandBindings()
		{
			this.AddLocalCommandBinding(this.PublishCommand, this.Publish_Execute, this.Publish_CanExecute);
			this.AddLocalCommandBinding(this.DisplayChannelListCommand, this.DisplayChannelList_Execute, this.DisplayChannelList_CanExecute);
			this.AddLocalCommandBinding(this.DisplayCollectionListCommand, this.DisplayCollectionList_Execute, this.DisplayCollectionList_CanExecute);
			this.AddLocalCommandBinding(this.HideChannelOrCollectionListCommand, this.HideChannelOrCollectionList_Execute, this.HideChannelOrCollectionList_CanExecute);
			this.AddLocalCommandBinding(this.DisplayLoginCommand, this.DisplayLogin_Execute, this.DisplayLogin_CanExecute);
			this.AddLocalCommandBinding(this.DisplayUploadDestinationViewCommand, this.DisplayUploadDestinationView_Execute, this.DisplayUploadDestinationView_CanExecute);
		}

		private void Publish_Execute(object sender, ExecutedRoutedEventArgs e)
		{
			this.Publish();
			// Marking the event handled stops the routed command from travelling further up the
			// element tree.
			e.Handled = true;
		}
		private void Publish_CanExecute(object sender, CanExecuteRoutedEventArgs e) { e.CanExecute = this.CanPublish; }

		private void DisplayChannelList_Execute(object sender, ExecutedRoutedEventArgs e)
		{
			this.DisplayChannelList();
			e.Handled = true;
		}
		private void DisplayChannelList_CanExecute(object sender, CanExecuteRoutedEventArgs e) { e.CanExecute = this.CanDisplayChannelList; }

		private void DisplayChannelList() { this.CurrentPage = this.m_publisherViewModel.UploadDestinationViewModel.ChannelListerViewModel; }

		/// <summary>
		/// Needs more than one uploadable channel. With exactly one channel there is nothing to
		/// choose, so the list page cannot be opened.
		/// </summary>
		public bool CanDisplayChannelList { get { return this.m_publisherViewModel.UploadDestinationViewModel.ChannelListerViewModel != null && this.m_publisherViewModel.UploadDestinationViewModel.ChannelListerViewModel.UploadableChannelList != null && this.m_publisherViewModel.UploadDestinationViewModel.ChannelListerViewModel.UploadableChannelList.Count > 1; } }

		private void DisplayCollectionList_Execute(object sender, ExecutedRoutedEventArgs e)
		{
			this.DisplayCollectionList();
			e.Handled = true;
		}
		private void DisplayCollectionList_CanExecute(object sender, CanExecuteRoutedEventArgs e) { e.CanExecute = this.CanDisplayCollectionList; }

		/// <summary>
		/// Shows the collection list that belongs to the current destination channel.
		/// </summary>
		private void DisplayCollectionList() { this.CurrentPage = this.m_publisherViewModel.UploadDestinationViewModel.DestinationChannel.UploadableCollectionListViewModel; }

		/// <summary>
		/// Needs a selected collection and more than one collection in the destination channel's
		/// list. For example, two collections enables the command and one disables it.
		/// </summary>
		public bool CanDisplayCollectionList { get { return this.m_publisherViewModel.UploadDestinationViewModel.DestinationCollection != null && this.m_publisherViewModel.UploadDestinationViewModel.DestinationChannel.UploadableCollectionListViewModel != null && this.m_publisherViewModel.UploadDestinationViewModel.DestinationChannel.UploadableCollectionListViewModel.CollectionList != null && this.m_publisherViewModel.UploadDestinationViewModel.DestinationChannel.UploadableCollectionListViewModel.CollectionList.Count > 1; } }

		private void DisplayLogin_Execute(object sender, ExecutedRoutedEventArgs e)
		{
			this.DisplayLogin();
			e.Handled = true;
		}
		private void DisplayLogin_CanExecute(object sender, CanExecuteRoutedEventArgs e) { e.CanExecute = this.CanDisplayLogin; }

		/// <summary>
		/// A type test against the concrete LoginViewModel class, so the command is disabled while
		/// the login page is shown.
		/// </summary>
		private bool CanDisplayLogin { get { return !(this.CurrentPage is LoginViewModel); } }

		private void DisplayUploadDestinationView_Execute(object sender, ExecutedRoutedEventArgs e)
		{
			this.DisplayUploadDestinationView();
			e.Handled = true;
		}
		private void DisplayUploadDestinationView_CanExecute(object sender, CanExecuteRoutedEventArgs e) { e.CanExecute = this.CanDisplayUploadDestinationView; }

		private void DisplayUploadDestinationView() { this.CurrentPage = this.m_publisherViewModel.UploadDestinationViewModel; }

		private bool CanDisplayUploadDestinationView { get { return true; } }

		private void HideChannelOrCollectionList_Execute(object sender, ExecutedRoutedEventArgs e)
		{
			this.HideChannelOrCollectionList();
			e.Handled = true;
		}
		private void HideChannelOrCollectionList_CanExecute(object sender, CanExecuteRoutedEventArgs e) { e.CanExecute = this.CanHideChannelOrCollectionList; }

		/// <summary>
		/// Both searches are cleared before returning, so the channel and collection lists open
		/// unfiltered next time.
		/// </summary>
		private void HideChannelOrCollectionList()
		{
			this.ClearChannelFilter();
			this.ClearCollectionFilter();
			this.CurrentPage = this.m_publisherViewModel.UploadDestinationViewModel;
		}

		/// <summary>
		/// True only while the current page is the channel list or the destination channel's
		/// collection list, compared by reference.
		/// </summary>
		private bool CanHideChannelOrCollectionList
		{
			get
			{
				if (m_publisherViewModel.UploadDestinationViewModel == null || m_publisherViewModel.UploadDestinationViewModel.ChannelListerViewModel == null)
					return false;

				// If we are currently looking at a list view
				if (this.CurrentPage == m_publisherViewModel.UploadDestinationViewModel.ChannelListerViewModel)
					return true;

				if (m_publisherViewModel.UploadDestinationViewModel.DestinationChannel == null || m_publisherViewModel.UploadDestinationViewModel.DestinationChannel.UploadableCollectionListViewModel == null)
					return false;

				if (this.CurrentPage == m_publisherViewModel.UploadDestinationViewModel.DestinationChannel.UploadableCollectionListViewModel)
					return true;

				return false;
			}
		}
		#endregion

		/// <summary>
		/// A trial proxy channel leaves the previous channel manager in place.
		/// </summary>
		private void UpdateChannelManager()
		{
			if (m_publisherViewModel == null || m_publisherViewModel.UploadDestinationViewModel == null || m_publisherViewModel.UploadDestinationViewModel.DestinationChannel == null)
				return;

			if (!m_publisherViewModel.UploadDestinationViewModel.DestinationChannel.IsTrialProxy)
			{
				IChannelManagerViewModelProvider channelManagerProvider = m_publisherViewModel.UploadDestinationViewModel.DestinationChannel as IChannelManagerViewModelProvider;
				// The cast result is dereferenced without a check, so every non-trial destination
				// channel must implement IChannelManagerViewModelProvider.
				this.ChannelManagerViewModel = channelManagerProvider.ChannelManagerViewModel;
			}
		}

		#region PropertyChange Handlers

		/// <summary>
		/// Changes the display based on whether the user is logged in or not.
		/// </summary>
		/// <param name="sender">The object that originated the event.</param>
		/// <param name="e">The event arguments.</param>
		protected void OnLoginViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (this.m_publisherViewModel == null || this.m_publisherViewModel.LoginViewModel == null)
				return;

			// Only logging out changes the page here. A successful login leaves the current page
			// as it is.
			if (BindableObject.IsProperty(sender, e, "IsUserLoggedIn"))
			{
				if (!m_publisherViewModel.LoginViewModel.IsUserLoggedIn)
					this.CurrentPage = this.m_publisherViewModel.LoginViewModel;
			}
			else if (BindableObject.IsProperty(sender, e, "HasLoginFailed"))
			{
				// A failed login restores the channel selection button and returns to the login
				// page.
				if (m_publisherViewModel.LoginViewModel.HasLoginFailed)
				{
					this.ShouldDisplayChannelSelectionButton = true;
					this.CurrentPage = this.m_publisherViewModel.LoginViewModel;
				}
			}
		}

		protected void OnPublishingJobViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Maps the job's State to the wizard events: Busy raises PublishingStarted,
			// PublishDone raises PublishingFinished, and Cancelled raises PublishingCancelled.
			if (BindableObject.IsProperty(sender, e, "State"))
			{
				if (this.m_publisherViewModel.PublishingJobViewModel.State == BackgroundWorkerState.Busy)
				{
					if (this.PublishingStarted != null)
						this.PublishingStarted(this, new EventArgs());
				}
				else if (this.m_publisherViewModel.PublishingJobViewModel.State == BackgroundWorkerState.PublishDone)
				{
					// The channel's manager is refreshed before PublishingFinished is raised. A
					// destination channel without a provider skips the refresh.
					IChannelManagerViewModelProvider channelManagerProvider = this.m_publisherViewModel.UploadDestinationViewModel.DestinationChannel as IChannelManagerViewModelProvider;
					if (channelManagerProvider != null)
						channelManagerProvider.ChannelManagerViewModel.Refresh();
					if (this.PublishingFinished != null)
						this.PublishingFinished(this, new EventArgs());
				}
				else if (this.m_publisherViewModel.PublishingJobViewModel.State == BackgroundWorkerState.Cancelled)
				{
					if (this.PublishingCancelled != null)
						this.PublishingCancelled(this, new EventArgs());

					// Puts the item given at construction back as the uploader's source, matching
					// the uploader type, then returns to the destination page.
					if (this.m_publisherViewModel is IDocumentUploaderViewModel)
					{
						IDocumentUploaderViewModel docuUploaderViewModel = this.m_publisherViewModel as IDocumentUploaderViewModel;
						docuUploaderViewModel.SourceDocument = this.m_presenterItem as IPresenterItemMatch;
					}
					else if (this.m_publisherViewModel is ITaggingTemplatePublisherViewModel)
					{
						ITaggingTemplatePublisherViewModel taggingTemplateUploaderViewModel = this.m_publisherViewModel as ITaggingTemplatePublisherViewModel;
						taggingTemplateUploaderViewModel.SourceTaggingTemplate = this.m_presenterItem as IPresenterItemTaggingTemplate;
					}
					this.CurrentPage = this.m_publisherViewModel.UploadDestinationViewModel;
				}
			}
			else if (BindableObject.IsProperty(sender, e, "CanResume"))
				this.RaiseCanExecuteChanged(this.PublishCommand);
		}

		protected void OnUploadDestinationViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// A new non-null channel clears the channel search, leaves the channel list page if it
			// is shown, and updates the channel manager. The collection lister is switched only
			// when the new channel has one; otherwise the previous lister stays hooked.
			if (BindableObject.IsProperty(sender, e, "DestinationChannel"))
			{
				if (this.m_publisherViewModel.UploadDestinationViewModel.DestinationChannel != null)
				{
					this.ClearChannelFilter();
					// A type test against the concrete UploadableChannelListerViewModel class.
					if (this.CurrentPage is UploadableChannelListerViewModel)
						this.CurrentPage = this.m_publisherViewModel.UploadDestinationViewModel;

					this.UpdateChannelManager();
				}

				if (this.m_publisherViewModel.UploadDestinationViewModel.DestinationChannel != null && this.m_publisherViewModel.UploadDestinationViewModel.DestinationChannel.UploadableCollectionListViewModel != null)
					this.UploadableCollectionListerViewModel = this.m_publisherViewModel.UploadDestinationViewModel.DestinationChannel.UploadableCollectionListViewModel;
			}
			else if (BindableObject.IsProperty(sender, e, "DestinationCollection"))
			{
				// Choosing a collection clears the collection search and leaves the collection
				// list page, if it is shown.
				if (this.m_publisherViewModel.UploadDestinationViewModel.DestinationCollection != null)
				{
					this.ClearCollectionFilter();
					if (this.CurrentPage is UploadableCollectionListerViewModel)
						this.CurrentPage = this.m_publisherViewModel.UploadDestinationViewModel;
				}
			}
		}

		private void ClearChannelFilter()
		{
			if (this.m_publisherViewModel != null && this.m_publisherViewModel.UploadDestinationViewModel != null && this.m_publisherViewModel.UploadDestinationViewModel.ChannelListerViewModel != null)
				this.m_publisherViewModel.UploadDestinationViewModel.ChannelListerViewModel.ClearSearch();
		}

		private void ClearCollectionFilter()
		{
			// Don't use the property UploadableCollectionListerViewModel otherwise we would have to clear out the filter when we navigate back.
			if (this.m_uploadableCollectionListViewModel != null)
				this.m_uploadableCollectionListViewModel.ClearSearch();
		}

		/// <summary>
		/// A new collection list re-queries DisplayCollectionListCommand, since its availability
		/// depends on the collection count. A non-null error is passed to the system UI handler.
		/// </summary>
		private void OnCollectionListViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (BindableObject.IsProperty(sender, e, "CollectionList"))
				this.RaiseCanExecuteChanged(this.DisplayCollectionListCommand);
			else if (BindableObject.IsProperty(sender, e, "Error") && UploadableCollectionListerViewModel.Error != null)
				this.SystemUIHandler.ReportException(UploadableCollectionListerViewModel.Error);
		}

		/// <summary>
		/// Mirrors the busy flag, re-queries DisplayChannelListCommand when the channel list
		/// changes, updates HasNoChannels, and forwards errors to the system UI handler.
		/// </summary>
		protected void OnChannelListerViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (BindableObject.IsProperty(sender, e, "IsRetrievingData"))
				this.IsRetrievingData = this.m_publisherViewModel.UploadDestinationViewModel.ChannelListerViewModel.IsRetrievingData;
			else if (BindableObject.IsProperty(sender, e, "UploadableChannelList"))
				this.RaiseCanExecuteChanged(this.DisplayChannelListCommand);
			else if (BindableObject.IsProperty(sender, e, "HasContentData"))
			{
				// HasNoChannels follows the channel count each time content data is available.
				if (this.m_publisherViewModel.UploadDestinationViewModel.ChannelListerViewModel.HasContentData)
					this.HasNoChannels = this.m_publisherViewModel.UploadDestinationViewModel.ChannelListerViewModel.ContentCount == 0;
			}
			else if (BindableObject.IsProperty(sender, e, "Error"))
				this.SystemUIHandler.ReportException(m_publisherViewModel.UploadDestinationViewModel.ChannelListerViewModel.Error);
		}

		/// <summary>
		/// A change in CanUploadTo re-queries PublishCommand, and errors from the channel manager
		/// are reported through the system UI handler.
		/// </summary>
		private void OnChannelManagerViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (BindableObject.IsProperty(sender, e, "CanUploadTo"))
				this.RaiseCanExecuteChanged(this.PublishCommand);
			else if (BindableObject.IsProperty(sender, e, "Error"))
				this.SystemUIHandler.ReportException(this.ChannelManagerViewModel.Error);
		}
		#endregion
	}
}
