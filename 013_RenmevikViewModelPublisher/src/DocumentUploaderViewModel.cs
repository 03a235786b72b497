/*
 * Connects a document chosen in the local presenter to a background upload job and to the view
 * models that pick a destination and show progress. The constructor builds the uploader job, hands
 * it to the publishing view model and subscribes to destination and progress changes.
 * InitPresenterContext then supplies the session, so the job gets a session manager and the
 * destination list can load. Setting SourceDocument, directly or through the publish command,
 * pushes the document into the job. Later IsRetrieved, destination and State notifications keep
 * the job and the source item in step, and disposal detaches these subscriptions.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using Renmevik.Common;
using Renmevik.Library;
using Renmevik.Library.Base;
using Renmevik.Library.Publishing;
using Renmevik.Model.LocalPresenter;
using Renmevik.Model.Presenter;
using Renmevik.Model.Session;
using Renmevik.Model.PresenterCommon;
using Renmevik.ViewModel.Session;

namespace Renmevik.ViewModel.Publisher
{
    /// <summary>
    /// Summary description for DocumentUploader.
    /// </summary>
    public class DocumentUploaderViewModel : DisposableViewModelBase, IDocumentUploaderViewModel
    {
        /// <summary>
        /// True only when InitPresenterContext created the login view model itself. A login view
        /// model supplied through the LoginViewModel setter before that call is left undisposed by
        /// DisposeDerived.
        /// </summary>
        private bool m_disposeLoginViewModel = false;
        /// <summary>
        /// Do not request a paged list, we want the whole list
        /// </summary>
        private const int itemPerPage = int.MaxValue;

        private ILoginViewModel m_loginViewModel;
        private IPublishingJobViewModel m_publishingJobViewModel;
        private IDocumentUploader m_documentUploaderJob;
        private IUploadDestinationViewModel m_uploadDestinationViewModel;
        private ISessionContext m_sessionContext;
        
        
        /// <summary>
        /// The source item currently assigned. The PropertyChanged handler is attached to it and
        /// moved whenever SourceDocument is set, and it receives the uploaded URL once the job
        /// completes.
        /// </summary>
        private Model.LocalPresenter.PIMatch m_sourceMatch;
        /// <summary>
        /// contains the setting passed by the application
        /// </summary>
        private ILoginSettings m_loginSettings;

        /// <summary>
        /// Guards Activate(true), so the channel lister is activated once per inactive-to-active
        /// transition.
        /// </summary>
        private bool m_isActive;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentUploaderViewModel"/> class.
        /// </summary>
        public DocumentUploaderViewModel() : this(ContentPoolInfoServiceKind.DocumentController)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentUploaderViewModel"/> class.
        /// </summary>
        public DocumentUploaderViewModel(ContentPoolInfoServiceKind serviceKind)
        {
            m_isActive = false;

            // The job is created first because the publishing view model and the destination
            // handler both refer to it. Its Logger is set to SystemUIHandler.
            m_documentUploaderJob = new Library.Publishing.DocumentUploader();
            m_documentUploaderJob.Logger = SystemUIHandler;
            
            // create the channel list viewmodel
            m_uploadDestinationViewModel = new UploadDestinationViewModel(serviceKind);
            // Gives the channel lister a single page sized int.MaxValue.
            m_uploadDestinationViewModel.ChannelListerViewModel.PagingViewModel = new PagingViewModel(m_uploadDestinationViewModel.ChannelListerViewModel, itemPerPage);
            // Each destination property change recomputes the job's target collection through
            // OnUploadDestinationPropertyChanged.
            m_uploadDestinationViewModel.PropertyChanged += OnUploadDestinationPropertyChanged;
            
            // create the publishing viewmodel
            m_publishingJobViewModel = new PublishingJobViewModel();
            m_publishingJobViewModel.PropertyChanged += this.OnPublishingViewModelPropertyChanged;
            // The publishing view model tracks this same job instance, so its State reflects the
            // upload configured here.
            m_publishingJobViewModel.PublishingJob = m_documentUploaderJob;
            
            InitCommandBindings();
        }

        /// <summary>
        /// Command for publishing a document
        /// </summary>
        public ICommand PublishDocumentCommand
        {
            get { return PublisherCommands.PublishDocumentCommand; }
        }


        /// <summary>
        /// The source file to be uploaded
        /// </summary>
        public IPresenterItemMatch SourceDocument
        {
            // Write-only. The handler is detached from the previous item before the field changes;
            // removal with a new delegate instance works because delegates compare equal by target
            // and method. A value that is not a LocalPresenter.PIMatch, including null, leaves the
            // field null, and AssignDocumentToJob then clears the job.
            set
            {
                if (m_sourceMatch != null)
                {
                    m_sourceMatch.PropertyChanged -= new PropertyChangedEventHandler(OnSourceMatchPropertyChanged);
                }

                m_sourceMatch = value as Model.LocalPresenter.PIMatch;

                if (m_sourceMatch != null)
                {
                    m_sourceMatch.PropertyChanged += new PropertyChangedEventHandler(OnSourceMatchPropertyChanged);
                }

                AssignDocumentToJob();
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
        /// Call this after LoginSettings is set: the settings reach the login view model only when
        /// it is created here, and later setter calls only store them. The login view model is
        /// created once, on the first call, when none was supplied. A null context still creates
        /// it, skips the session manager and passes null to the destination view model.
        /// </summary>
        public void InitPresenterContext(ISessionContext sessionContext)
        {
            m_sessionContext = sessionContext;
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
                m_documentUploaderJob.SessionManager = m_sessionContext.SessionManager;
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
        /// Activating twice in a row activates the channel lister only once. Deactivating always
        /// runs, cancelling a running upload before the channel lister is deactivated.
        /// </summary>
        public void Activate(bool activate)
        {
            if (activate)
            {
                if(!m_isActive)
                {
                    m_isActive = true;
                    UploadDestinationViewModel.ChannelListerViewModel.Activate(true);
                }
            }
            else
            {
                if(this.PublishingJobViewModel != null)
                {
                    if(this.PublishingJobViewModel.State == BackgroundWorkerState.Running)
                    {
                        this.PublishingJobViewModel.Cancel();
                    }
                }

                m_isActive = false;
                UploadDestinationViewModel.ChannelListerViewModel.Activate(false);
            }
        }
        #endregion // ISetActive Members

        #region IDisposable Members
        /// <summary>
        /// Handlers are removed before the references are dropped, so the publishing view model,
        /// destination view model and source item no longer call back into this instance. The login
        /// view model is disposed only if this class created it. The destination view model is not
        /// disposed but is given a null session context.
        /// </summary>
        protected override void DisposeDerived()
        {
            if (this.PublishingJobViewModel != null)
            {
                this.PublishingJobViewModel.PropertyChanged -= this.OnPublishingViewModelPropertyChanged;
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
            if (m_sourceMatch != null)
            {
                m_sourceMatch.PropertyChanged -= new PropertyChangedEventHandler(OnSourceMatchPropertyChanged);
                m_sourceMatch = null;
            }
            if (m_documentUploaderJob != null)
            {
                m_documentUploaderJob = null;
            }
        }
        #endregion

        #region Implementation

        private void PublishDocument_Execute(object sender, ExecutedRoutedEventArgs e)
        {
            // The command is handled only for a LocalPresenter.PIMatch, the one kind SourceDocument
            // keeps. Other parameters stay unhandled so other bindings can take them.
            if (e.Parameter is Model.LocalPresenter.PIMatch)
            {
                // The parameter is converted with as to the PresenterCommon type here, and again
                // to the LocalPresenter type inside the SourceDocument setter.
                SourceDocument = e.Parameter as Model.PresenterCommon.PIMatch;
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Enables the command for any PresenterCommon.PIMatch parameter and disables it for null
        /// or any other type.
        /// </summary>
        private void PublishDocument_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (e.Parameter is Model.PresenterCommon.PIMatch)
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
            // Registers the shared PublisherCommands.PublishDocumentCommand locally, so its
            // execute and can-execute checks route to this instance.
            AddLocalCommandBinding(PublishDocumentCommand, PublishDocument_Execute, PublishDocument_CanExecute);
        }
        #endregion


        #region Private Methods
        /// <summary>
        /// set the uploader task m_documentUploaderJob to the current document,
        /// prepared for document uploading
        /// </summary>
        private void AssignDocumentToJob()
        {
            // With no source item, both document and media manager are cleared so nothing from the
            // previous source stays on the job.
            if (m_sourceMatch == null)
            {
                m_documentUploaderJob.Document = null;
                m_documentUploaderJob.MediaManager = null;
            }
            else
            {
                IDocument match = m_sourceMatch.Match;
                // If the match has no document yet, the job keeps whatever it held before. This
                // method runs again when the source raises IsRetrieved.
                if (match == null) return;

                // The job receives the object returned by GetBaseDeepCopy, not the match itself,
                // together with the media manager of the source's presenter context.
                Library.Base.Document documentCopy = match.GetBaseDeepCopy();
                m_documentUploaderJob.Document = documentCopy;
                m_documentUploaderJob.MediaManager = m_sourceMatch.PresenterContext.MediaManager;
            }
        }

        #region Event Handlers

        private void OnSourceMatchPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the IsRetrieved notification is acted on; other property changes of the source
            // item are ignored.
            if (BindableObject.IsProperty(sender, e, "IsRetrieved"))
            {
                AssignDocumentToJob();
            }
        }

        ///
        /// React to Publishing Viewmodel Property changes
        ///
        private void OnPublishingViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (BindableObject.IsProperty(sender, e, "State"))
            {
                BackgroundWorkerState state = (sender as IPublishingJobViewModel).State;
                // Acts only when State becomes Completed and a source item is still assigned. The
                // job's remote URL is written to the item, and UpdateDB saves only the WebUrl
                // property.
                if (state == BackgroundWorkerState.Completed && m_sourceMatch != null)
                {

                    // update source task to have the new url
                    m_sourceMatch.WebUrl = m_documentUploaderJob.RemoteDocumentURL;
                    m_sourceMatch.UpdateDB(PresenterItemPropertyEnum.WebUrl);

                }
            }
        }

        private void OnUploadDestinationPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // While the job runs, destination changes are ignored and not replayed later. The
            // target changes only on the next destination notification after the job stops.
            if (m_documentUploaderJob.State == BackgroundWorkerState.Running)
        {
            // cannot modify a task that is already running.
            return;
        }

            // The target is -1 when uploading is not allowed or no collection is selected;
            // otherwise it is the selected collection's Id.
            if (this.UploadDestinationViewModel.CanUploadTo && this.UploadDestinationViewModel.DestinationCollection != null)
            {
                m_documentUploaderJob.TargetCollection = this.UploadDestinationViewModel.DestinationCollection.Id;
            }
            else
            {
                m_documentUploaderJob.TargetCollection = -1;
            }
        }
        #endregion
        #endregion
    }
}
