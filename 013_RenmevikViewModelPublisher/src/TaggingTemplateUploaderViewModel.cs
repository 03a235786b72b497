/*
 * Connects a tagging template chosen in the local presenter to a background upload job, using a
 * video controller destination list and a publishing view model that follows the job.
 * InitPresenterContext supplies the session. It subscribes to the session manager so the job's
 * security token follows later changes, creates the login view model if none was given and
 * initialises the destination list. Setting SourceTaggingTemplate, directly or through the publish
 * command, loads the template into the job once it is retrieved and requests retrieval otherwise.
 * While the job runs, template, token and destination updates are not applied.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using Renmevik.Common;
using Renmevik.Model.LocalPresenter;
using Renmevik.Model.Presenter;
using Renmevik.Model.Session;
using Renmevik.Model.PresenterCommon;
using Renmevik.ViewModel.Session;
using Renmevik.Library.Publishing;


namespace Renmevik.ViewModel.Publisher
{
    /// <summary>
    /// Summary description for TaggingTemplateUploader.
    /// </summary>
    public class TaggingTemplateUploaderViewModel : DisposableViewModelBase, ITaggingTemplatePublisherViewModel
	{
        /// <summary>
        /// True only when InitPresenterContext created the login view model; one supplied through
        /// the setter is not disposed here.
        /// </summary>
        private bool m_disposeLoginViewModel = false;
		/// <summary>
		/// Do not request a paged list, we want the whole list
		/// </summary>
        private const int itemPerPage = int.MaxValue;

        private ILoginViewModel m_loginViewModel;
        private IPublishingJobViewModel m_publishingJobViewModel;
        private ITaggingTemplateUploader m_taggingTemplateUploaderJob;
        private IUploadDestinationViewModel m_uploadDestinationViewModel;
        /// <summary>
        /// Kept so the handler on its session manager can be removed on a later
        /// InitPresenterContext call or on disposal.
        /// </summary>
        private ISessionContext m_sessionContext;

        /// <summary>
        /// Current template. Its IsRetrieved notification triggers AssignTaggingPanelToJob.
        /// </summary>
        private Model.LocalPresenter.PITaggingTemplate m_taggingTemplate;
        /// <summary>
        /// contains the setting passed by the application
        /// </summary>
        private ILoginSettings m_loginSettings;

        private bool m_isActive;

		/// <summary>
		/// Initializes a new instance of the <see cref="TaggingTemplateUploaderViewModel"/> class.
		/// </summary>
		public TaggingTemplateUploaderViewModel()
		{
            m_isActive = false;

            // Created before the publishing and destination view models because both refer to this
            // job. Logging goes to SystemUIHandler.
            m_taggingTemplateUploaderJob = new Library.Publishing.TaggingTemplateUploader();
            m_taggingTemplateUploaderJob.Logger = SystemUIHandler;

			// create the channel list viewmodel
            m_uploadDestinationViewModel = new UploadDestinationViewModel(ContentPoolInfoServiceKind.VideoController);
            // A single page of int.MaxValue items for the channel lister.
            m_uploadDestinationViewModel.ChannelListerViewModel.PagingViewModel = new PagingViewModel(m_uploadDestinationViewModel.ChannelListerViewModel, itemPerPage);
            m_uploadDestinationViewModel.PropertyChanged += OnUploadDestinationPropertyChanged;

			// create the publishing viewmodel
            m_publishingJobViewModel = new PublishingJobViewModel();
            m_publishingJobViewModel.PropertyChanged += this.OnPublishingViewModelPropertyChanged;
            // The publishing view model follows this same job instance.
            m_publishingJobViewModel.PublishingJob = m_taggingTemplateUploaderJob;

            InitCommandBindings();
		}

        /// <summary>
        /// Command for publishing a tagging template
        /// </summary>
        public ICommand PublishDocumentCommand
        {
            get { return PublisherCommands.PublishDocumentCommand; }
        }



        /// <summary>
        /// The source file to be uploaded
        /// </summary>
        public IPresenterItemTaggingTemplate SourceTaggingTemplate
        {
            // Write-only. The handler moves from the old template to the new one before the job is
            // updated. A value that is not a LocalPresenter.PITaggingTemplate, including null,
            // leaves the field null, so AssignTaggingPanelToJob clears the job.
            set
            {
                if (m_taggingTemplate != null)
                {
                    m_taggingTemplate.PropertyChanged -= new PropertyChangedEventHandler(m_taggingTemplate_PropertyChanged);
                }
                
                m_taggingTemplate = value as Model.LocalPresenter.PITaggingTemplate;

                if (m_taggingTemplate != null)
                {
                    m_taggingTemplate.PropertyChanged += new PropertyChangedEventHandler(m_taggingTemplate_PropertyChanged);
                }

                AssignTaggingPanelToJob();
            }
        }

        /// <summary>
        /// The view model used to login to DCP
        /// </summary>
        public ILoginViewModel LoginViewModel
        {
            get { return m_loginViewModel; }
            set { m_loginViewModel = value; }
        }

        /// <summary>
        /// The viewmodel used to follow the uploading progresss
        /// </summary>
        public IPublishingJobViewModel PublishingJobViewModel
        {
            get { return m_publishingJobViewModel; }
        }

        /// <summary>
        /// The viewmodel used to select an upload destination
        /// </summary>
        public IUploadDestinationViewModel UploadDestinationViewModel
        {
            get { return m_uploadDestinationViewModel; }
        }
        
        /// <summary>
        /// Detaching from the previous session manager first keeps repeated calls from leaving this
        /// instance subscribed to an old session. The token copied below is the current value;
        /// later changes arrive through OnSessionManagerPropertyChanged. LoginSettings must be set
        /// before the first call to reach the login view model created here.
        /// </summary>
        public void InitPresenterContext(ISessionContext sessionContext)
        {
            if (m_sessionContext != null)
            {
                m_sessionContext.SessionManager.PropertyChanged -= OnSessionManagerPropertyChanged;
            }
            m_sessionContext = sessionContext;
            if (m_sessionContext != null)
            {
                m_sessionContext.SessionManager.PropertyChanged += OnSessionManagerPropertyChanged;
            }

            if (m_loginViewModel == null)
            {
                m_loginViewModel = new LoginViewModel(sessionContext);

                // update login viewmodel with outside setting that may have been set
                if (m_loginSettings != null)
                    m_loginViewModel.LoginSettings = m_loginSettings;

                m_disposeLoginViewModel = true;
            }
            if (m_sessionContext != null)
            {
                // The job holds the security token itself, not the session manager.
                m_taggingTemplateUploaderJob.SecurityToken = m_sessionContext.SessionManager.SecurityToken;
            }
            m_uploadDestinationViewModel.InitSessionContext(sessionContext);
        }

        /// <summary>
        /// The user settings passed by the application
        /// </summary>
        public ILoginSettings LoginSettings
        {
            get { return m_loginSettings; }
            set { m_loginSettings = value; }
        }

        #region ISetActive Members
        public bool IsActive
        {
            get { return m_isActive; }
        }


        /// <summary>
        /// Activate(true) while already active does nothing. Activate(false) always cancels a
        /// running job and deactivates the channel lister.
        /// </summary>
        public void Activate(bool activate)
        {
            if (activate)
            {
                if(!m_isActive)
                {
                    m_isActive = true;
                    this.UploadDestinationViewModel.ChannelListerViewModel.Activate(true);
                }
            }
            else
            {
                if(m_publishingJobViewModel != null)
                {
                    if(m_publishingJobViewModel.State == BackgroundWorkerState.Running)
                    {
                        m_publishingJobViewModel.Cancel();
                    }
                }

                m_isActive = false;
                this.UploadDestinationViewModel.ChannelListerViewModel.Activate(false);
            }
        }
        #endregion // ISetActive Members

        #region IDisposable Members
        /// <summary>
        /// Removes every handler this instance attached: on the publishing view model, the
        /// destination view model, the session manager and the template. Only a login view model
        /// created here is disposed; the destination view model gets a null session context
        /// instead.
        /// </summary>
        protected override void DisposeDerived()
        {
            if (m_publishingJobViewModel != null)
            {
                m_publishingJobViewModel.PropertyChanged -= this.OnPublishingViewModelPropertyChanged;
                m_publishingJobViewModel.Dispose();
                m_publishingJobViewModel = null;
            }
            if (m_disposeLoginViewModel && m_loginViewModel != null)
            {
                m_loginViewModel.Dispose();
                m_loginViewModel = null;
            }
            if (m_uploadDestinationViewModel != null)
            {
                m_uploadDestinationViewModel.PropertyChanged -= OnUploadDestinationPropertyChanged;
                m_uploadDestinationViewModel.InitSessionContext(null);
                m_uploadDestinationViewModel = null;
            }
            if (m_sessionContext != null)
            {
                m_sessionContext.SessionManager.PropertyChanged -= OnSessionManagerPropertyChanged;
                m_sessionContext = null;
            }
            if (m_taggingTemplate != null)
            {
                m_taggingTemplate.PropertyChanged -= m_taggingTemplate_PropertyChanged;
                m_taggingTemplate = null;
            }
            if (m_taggingTemplateUploaderJob != null)
            {
                m_taggingTemplateUploaderJob = null;
            }
        }
        #endregion

        #region Implementation

        private void PublishDocument_Execute(object sender, ExecutedRoutedEventArgs e)
        {
            // Handled only for a PresenterCommon.PITaggingTemplate parameter; anything else is
            // left unhandled for other bindings.
            if (e.Parameter is Model.PresenterCommon.PITaggingTemplate)
            {
                SourceTaggingTemplate = e.Parameter as Model.PresenterCommon.PITaggingTemplate;
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void PublishDocument_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Enabled for a PresenterCommon.PITaggingTemplate parameter, disabled for null or any
            // other type.
            if (e.Parameter is Model.PresenterCommon.PITaggingTemplate)
            {
                e.CanExecute = true;
            }
            else
            {
                e.CanExecute = false;
            }
        }
        private void InitCommandBindings()
        {
            AddLocalCommandBinding(PublishDocumentCommand, PublishDocument_Execute, PublishDocument_CanExecute);
        }
        #endregion


		#region Private Methods
		/// <summary>
        /// Set the uploader task m_taggingTemplateUploaderJob to the current document,
        /// prepared for document uploading
		/// </summary>
        private void AssignTaggingPanelToJob()
        {
            // cannot modify a task that is already running.
            if (m_taggingTemplateUploaderJob.State == BackgroundWorkerState.Running)
            {
                // A template set during a run is not applied afterwards unless it raises
                // IsRetrieved again or is set again.
                return;
            }

            // Example: for a template not yet retrieved, the else branch clears the job and
            // requests a load. When the template then raises IsRetrieved, the handler calls this
            // method again and the clone is assigned.
            if (m_taggingTemplate != null && m_taggingTemplate.IsRetrieved)
            {
                // The job gets the object returned by Clone, not the template held by the
                // presenter item, plus that item's media manager.
                Library.ITaggingTemplate clone = m_taggingTemplate.TaggingTemplate.Clone();

                m_taggingTemplateUploaderJob.TaggingTemplate = clone;
                m_taggingTemplateUploaderJob.MediaManager = m_taggingTemplate.PresenterContext.MediaManager;
            }
			else
			{
                m_taggingTemplateUploaderJob.TaggingTemplate = null;
                m_taggingTemplateUploaderJob.MediaManager = null;
                
                // trigger a back face retrieval if valid 
                if (m_taggingTemplate != null)
                {
                    // Loads by the template's ContentReference through the global cache manager,
                    // with null as the second argument.
                    m_taggingTemplate.PresenterContext.GlobalCacheManager.LoadTaggingTemplate(m_taggingTemplate.ContentReference, null);
                }
			}
        }
		#region Event Handlers

        private void m_taggingTemplate_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (BindableObject.IsProperty(sender, e, "IsRetrieved"))
            {
                AssignTaggingPanelToJob();
            }
        }

        private void OnSessionManagerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only SecurityToken changes are copied to the job, and only while it is not running.
            // A token that changes during a run is not applied afterwards.
            if (BindableObject.IsProperty(sender, e, "SecurityToken"))
            {
                if (m_taggingTemplateUploaderJob.State != BackgroundWorkerState.Running)
                {
                    m_taggingTemplateUploaderJob.SecurityToken = (sender as ISessionManager).SecurityToken;
                }
            }
        }

		///
		/// React to Publishing Viewmodel Property changes
		///
		private void OnPublishingViewModelPropertyChanged(object sender, PropertyChangedEventArgs  e)
		{
		}

		private void OnUploadDestinationPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Destination changes made during a run are ignored and not replayed.
			if(m_taggingTemplateUploaderJob.State == BackgroundWorkerState.Running)
			{
				// cannot modify a task that is already running.
				return;
			}

			// The target is the selected channel's Id, or -1 when no channel is selected.
			if(this.UploadDestinationViewModel.DestinationChannel != null)
			{
                m_taggingTemplateUploaderJob.TargetChannelId = this.UploadDestinationViewModel.DestinationChannel.Id;
			}
			else
			{
                m_taggingTemplateUploaderJob.TargetChannelId = -1;
			}
		}
		#endregion
		#endregion
	}
}
