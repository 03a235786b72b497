/*
 * Lists tagging templates that a new template can be started from, and turns the chosen one into a
 * local template. The constructor seeds built-in model templates: three when a remote presenter
 * context is given, ten grid layouts when it is null. With a remote context, DisplayContent queues
 * channel ids, and ProcessNextChannelQuery fetches each channel's team templates one request at a
 * time, adding them to the displayed list; a query token makes late responses get dropped.
 * Activate(true) must run before results can arrive, because it subscribes the retriever events.
 * CreateTemplate builds the local template at once, or after the model loads its serialized panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Collections.ObjectModel;

using Renmevik.Library.Base;
using Renmevik.Library;
using Renmevik.Model.Session;
using Renmevik.Common;
using Renmevik.Model.Presenter;
using Renmevik.Model.LocalPresenter;
using Renmevik.Model.PresenterCommon;
using Renmevik.Model;
using Renmevik.Windows.Input;
using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Component.ReporterLib;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote;
using Renmevik.ViewModel;
using Renmevik.ViewModel.Session;
using Renmevik.ViewModel.Publisher;
using Renmevik.Model.WebSession;
using System.Collections;
using Renmevik.Control.Presenter;
using System.IO;

namespace Renmevik.Application.EasyNote.Base
{
    public class NewTemplateViewModel : ContentListerViewModel, IMainViewModel
    {
        /// <summary>
        /// Local context: new templates are created, given media folders and written to the
        /// database through it.
        /// </summary>
        Renmevik.Model.Presenter.IPresenterContext m_presenterContext;
        IDefaultTemplateThumbnailCopy m_templateThumbnailCopy;

        /// <summary>
        /// When null, no channels are listed, no remote retrieval happens, and only the built-in
        /// models are shown.
        /// </summary>
        Renmevik.Model.Presenter.IPresenterContext m_remotePresenterContext;

        IUploadDestinationViewModel m_uploadDestinationViewModel;
        IPresenterItemTaggingTemplateListDataRetriever m_taggingTemplateListDataRetriever;

        /// <summary>
        /// The displayed list, rebuilt by DisplayContent and extended by each channel response.
        /// </summary>
        List<IPresenterItemTaggingTemplate> m_presenterItemTaggingTemplateList = new List<IPresenterItemTaggingTemplate>();
        /// <summary>
        /// Built-in models created in the constructor; Dispose deletes them and empties this list.
        /// </summary>
        List<IPresenterItemTaggingTemplate> m_presenterItemTaggingTemplateModelList = new List<IPresenterItemTaggingTemplate>();

        bool m_isActive = false;

        public NewTemplateViewModel(Renmevik.Model.Presenter.IPresenterContext presenterContext, Renmevik.Model.Presenter.IPresenterContext remotePresenterContext, IDefaultTemplateThumbnailCopy templateThumbnailCopy)
        {
            m_presenterContext = presenterContext;
            m_remotePresenterContext = remotePresenterContext;

            m_templateThumbnailCopy = templateThumbnailCopy;

            // Defaults to listing built-ins plus every channel's templates; the flag only takes
            // effect on the next DisplayContent.
            QueryAllChannel = true;
            
            if(m_remotePresenterContext != null)
            {
                m_taggingTemplateListDataRetriever = m_remotePresenterContext.PresenterItemRetrieverFactory.CreatePresenterItemTaggingTemplateListDataRetriever();
            }

            if (m_remotePresenterContext != null)
            {
                int trialChannelCount = int.MaxValue;
                m_uploadDestinationViewModel = new UploadDestinationViewModel(ContentPoolInfoServiceKind.Team);
                m_uploadDestinationViewModel.ChannelListerViewModel.ListTrialChannel = false;
                m_uploadDestinationViewModel.ChannelListerViewModel.ChainCollectionRetrieval = false;
                m_uploadDestinationViewModel.ChannelListerViewModel.PagingViewModel = new PagingViewModel(m_uploadDestinationViewModel.ChannelListerViewModel, trialChannelCount);
                // Both handlers are attached before InitSessionContext, so a channel list change
                // raised during initialisation still reaches
                // ChannelListerViewModel_PropertyChanged.
                m_uploadDestinationViewModel.PropertyChanged += new PropertyChangedEventHandler(m_uploadDestinationViewModel_PropertyChanged);
                m_uploadDestinationViewModel.ChannelListerViewModel.PropertyChanged += new PropertyChangedEventHandler(ChannelListerViewModel_PropertyChanged);
                m_uploadDestinationViewModel.InitSessionContext(m_remotePresenterContext);
            }

            if (m_remotePresenterContext != null)
            {
                // Remote mode offers three starting models: blank, one-on-one and team sport, each
                // tied to its own ModelTemplates value.
                m_presenterItemTaggingTemplateModelList.Add(TaggingPanelFactory.CreateTemporaryTaggingTemplate(m_presenterContext, m_templateThumbnailCopy, TaggingPanelFactory.CreateBlankPanel(), EasyNoteBaseStrings.TaggingPanelModel_Blank_Name, ModelTemplates.PerformanceAnalysis));
                m_presenterItemTaggingTemplateModelList.Add(TaggingPanelFactory.CreateTemporaryTaggingTemplate(m_presenterContext, m_templateThumbnailCopy, TaggingPanelFactory.CreateDuelAnalysisPanel(), EasyNoteBaseStrings.TaggingPanelModel_OneOnOne_Name, ModelTemplates.Duel));
                m_presenterItemTaggingTemplateModelList.Add(TaggingPanelFactory.CreateTemporaryTaggingTemplate(m_presenterContext, m_templateThumbnailCopy, TaggingPanelFactory.CreateTeamAnalysisPanel(), EasyNoteBaseStrings.TaggingPanelModel_TeamSport_Name, ModelTemplates.Team));
            }
            else
            {
                // Local mode offers ten grid layouts, all using the PerformanceAnalysis template;
                // each label mirrors the two arguments, so CreateEasyTagPanel(2, 3) is labelled
                // "2x3".
                m_presenterItemTaggingTemplateModelList.Add(TaggingPanelFactory.CreateTemporaryTaggingTemplate(m_presenterContext, m_templateThumbnailCopy, TaggingPanelFactory.CreateEasyTagPanel(1, 2), "1x2", ModelTemplates.PerformanceAnalysis));
                m_presenterItemTaggingTemplateModelList.Add(TaggingPanelFactory.CreateTemporaryTaggingTemplate(m_presenterContext, m_templateThumbnailCopy, TaggingPanelFactory.CreateEasyTagPanel(2, 1), "2x1", ModelTemplates.PerformanceAnalysis));
                m_presenterItemTaggingTemplateModelList.Add(TaggingPanelFactory.CreateTemporaryTaggingTemplate(m_presenterContext, m_templateThumbnailCopy, TaggingPanelFactory.CreateEasyTagPanel(2, 2), "2x2", ModelTemplates.PerformanceAnalysis));
                m_presenterItemTaggingTemplateModelList.Add(TaggingPanelFactory.CreateTemporaryTaggingTemplate(m_presenterContext, m_templateThumbnailCopy, TaggingPanelFactory.CreateEasyTagPanel(2, 3), "2x3", ModelTemplates.PerformanceAnalysis));
                m_presenterItemTaggingTemplateModelList.Add(TaggingPanelFactory.CreateTemporaryTaggingTemplate(m_presenterContext, m_templateThumbnailCopy, TaggingPanelFactory.CreateEasyTagPanel(3, 2), "3x2", ModelTemplates.PerformanceAnalysis));
                m_presenterItemTaggingTemplateModelList.Add(TaggingPanelFactory.CreateTemporaryTaggingTemplate(m_presenterContext, m_templateThumbnailCopy, TaggingPanelFactory.CreateEasyTagPanel(3, 3), "3x3", ModelTemplates.PerformanceAnalysis));
                m_presenterItemTaggingTemplateModelList.Add(TaggingPanelFactory.CreateTemporaryTaggingTemplate(m_presenterContext, m_templateThumbnailCopy, TaggingPanelFactory.CreateEasyTagPanel(2, 5), "2x5", ModelTemplates.PerformanceAnalysis));
                m_presenterItemTaggingTemplateModelList.Add(TaggingPanelFactory.CreateTemporaryTaggingTemplate(m_presenterContext, m_templateThumbnailCopy, TaggingPanelFactory.CreateEasyTagPanel(5, 2), "5x2", ModelTemplates.PerformanceAnalysis));
                m_presenterItemTaggingTemplateModelList.Add(TaggingPanelFactory.CreateTemporaryTaggingTemplate(m_presenterContext, m_templateThumbnailCopy, TaggingPanelFactory.CreateEasyTagPanel(3, 4), "3x4", ModelTemplates.PerformanceAnalysis));
                m_presenterItemTaggingTemplateModelList.Add(TaggingPanelFactory.CreateTemporaryTaggingTemplate(m_presenterContext, m_templateThumbnailCopy, TaggingPanelFactory.CreateEasyTagPanel(4, 3), "4x3", ModelTemplates.PerformanceAnalysis));
            }
        }

        /// <summary>
        /// Drops the upload destination's session context and deletes every built-in template, so a
        /// later DisplayContent shows no built-ins.
        /// </summary>
        public virtual void Dispose()
        {
            if (m_uploadDestinationViewModel != null)
            {
                m_uploadDestinationViewModel.PropertyChanged -= m_uploadDestinationViewModel_PropertyChanged;
                m_uploadDestinationViewModel.InitSessionContext(null);
                m_uploadDestinationViewModel = null;
            }

            foreach(IPresenterItemTaggingTemplate taggingTemplate in m_presenterItemTaggingTemplateModelList)
            {
                taggingTemplate.DeleteTaggingTemplate();
            }

            m_presenterItemTaggingTemplateModelList.Clear();
        }

        bool m_queryAllChannel;
        /// <summary>
        /// Channel ids still waiting for a request; DisplayContent replaces the queue rather than
        /// appending to it.
        /// </summary>
        Queue<long> m_channelIdQueue = new Queue<long>();
        /// <summary>
        /// Token of the request in flight; null while no request is pending.
        /// </summary>
        QueryToken m_queryToken;

        public bool QueryAllChannel
        {
            get { return m_queryAllChannel; }
            set
            {
                m_queryAllChannel = value;
            }
        }

        /// <summary>
        /// Issues at most one request per call. The chain continues when the retrieved handler, or
        /// an ignored error, calls back in here, until the queue is empty.
        /// </summary>
        private void ProcessNextChannelQuery()
        {
            if (m_remotePresenterContext == null)
            {
                RaisePropertyChanged("PresenterItemTaggingTemplateList");
                return;
            }

            // Cleared first, so that once the queue is empty no response can pass the token check
            // in HandlePresenterItemTaggingTemplateListRetrieved.
            m_queryToken = null;
            // Stays true while ids remain; it turns false on the call that finds the queue empty.
            IsRetrievingData = m_channelIdQueue.Count > 0;

            if (m_channelIdQueue.Count > 0)
            {
                long channelId = m_channelIdQueue.Dequeue();
                // An id of -1 is dequeued without a query, and the next queued channel is
                // processed instead.
                if (channelId != -1)
                {
                    m_queryToken = QueryTokenGenerator.GenerateNewQueryToken();

                    SearchContext searchContext = new SearchContext(new SortingContext(SortingContext.SortOrderEnum.Ranking, false));
                    // Asks for all team-kind templates of the channel, from offset 0 with count
                    // int.MaxValue, sorted by ranking; the answer arrives through the retriever
                    // events.
                    m_taggingTemplateListDataRetriever.RetrievePresenterItemTaggingTemplateTotalCountAndList(m_remotePresenterContext.SessionManager, channelId, searchContext, 0, int.MaxValue, TaggingTemplateKindEnum.Team, m_queryToken);
                }
                else
                {
                    // Each skip consumes one queue entry, so the recursion ends: a queue of [-1,
                    // -1, 5] makes two skipped calls and then requests channel 5.
                    ProcessNextChannelQuery();
                    return;
                }
            }
            // Raised both after a request starts and when the queue is empty, so the view shows
            // whatever has built up so far.
            RaisePropertyChanged("PresenterItemTaggingTemplateList");
        }

        /// <summary>
        /// Rebuilds both the channel queue and the displayed list, then starts the first request.
        /// </summary>
        public override void DisplayContent()
        {
            m_channelIdQueue = new Queue<long>();

            if (QueryAllChannel)
            {
                // ChannelList is null without a remote context, so the queue stays empty and only
                // the built-ins show.
                if (this.ChannelList != null)
                {
                    foreach(IUploadableChannelViewModel channelViewModel in this.ChannelList)
                    {
                        m_channelIdQueue.Enqueue(channelViewModel.Id);
                    }
                }

                // Built-ins are placed first, and channel results are appended after them as
                // responses arrive.
                m_presenterItemTaggingTemplateList.Clear();

                foreach (IPresenterItemTaggingTemplate template in m_presenterItemTaggingTemplateModelList)
                {
                    m_presenterItemTaggingTemplateList.Add(template);
                }
            }
            else
            {
                // With one selected channel, only that channel's templates are shown and built-ins
                // are left out; with no selection, only the built-ins are shown.
                m_presenterItemTaggingTemplateList.Clear();
                if (this.SelectedChannel != null)
                {
                    m_channelIdQueue.Enqueue(SelectedChannel.Id);
                }
                else
                {
                    foreach (IPresenterItemTaggingTemplate template in m_presenterItemTaggingTemplateModelList)
                    {
                        m_presenterItemTaggingTemplateList.Add(template);
                    }
                } 
            }
            ProcessNextChannelQuery();
        }

        /// <summary>
        /// A read-only wrapper over the live list, so later additions show through it.
        /// </summary>
        public ReadOnlyCollection<IPresenterItemTaggingTemplate> PresenterItemTaggingTemplateList
        {
            get
            {
                return m_presenterItemTaggingTemplateList.AsReadOnly();
            }
        }

        public ReadOnlyCollection<IUploadableChannelViewModel> ChannelList
        {
            get
            {
                if (m_remotePresenterContext == null)
                {
                    return null;
                }
                else
                {
                    // Relies on the constructor having created the upload destination whenever the
                    // remote context is non-null.
                    return m_uploadDestinationViewModel.ChannelListerViewModel.UploadableChannelList.AsReadOnly();
                }
            }
        }

        IUploadableChannelViewModel m_selectedChannel;
        public IUploadableChannelViewModel SelectedChannel
        {
            get
            {
                return m_selectedChannel;
            }
            // Setting the same channel again does nothing; a new value redisplays the content at
            // once, which only narrows it to that channel if QueryAllChannel is false.
            set
            {
                if (m_selectedChannel != value)
                {
                    m_selectedChannel = value;
                    RaisePropertyChanged("SelectedChannel");
                    DisplayContent();
                }
            }
        }

        /// <summary>
        /// A fresh channel list restarts the query over the new channels before views are told the
        /// list changed.
        /// </summary>
        void ChannelListerViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(BindableObject.IsProperty(sender, e, "UploadableChannelList"))
            {
                DisplayContent();
                RaisePropertyChanged("ChannelList");
            }
        }

        void m_uploadDestinationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        public IUploadDestinationViewModel UploadDestinationViewModel
        {
            get
            {
                return m_uploadDestinationViewModel;
            }
        }

        /// <summary>
        /// Counts the displayed list only, so this is true as soon as built-ins are present, even
        /// while channel requests are still pending.
        /// </summary>
        public override bool HasContentData
        {
            get 
            {
                return m_presenterItemTaggingTemplateList.Count() > 0;
            }
        }

        public override int ContentCount
        {
            get 
            {
                return m_presenterItemTaggingTemplateList.Count();
            }
        }

        /// <summary>
        /// Clears only the displayed list; queued channel ids and a pending request are left as
        /// they are.
        /// </summary>
        public override void ClearContent()
        {
            m_presenterItemTaggingTemplateList.Clear();
        }

        public override void Reset()
        {
            m_presenterItemTaggingTemplateList.Clear();
        }

        public bool CanCreateTemplate
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// A model whose panel is already loaded is turned into a template at once; otherwise the
        /// panel is loaded first, and TaggingTemplate is raised when that finishes.
        /// </summary>
        public void CreateTemplate(Renmevik.Model.Presenter.IPresenterItemTaggingTemplate model)
        {
            if (model.TaggingPanel != null)
            {
                m_taggingTemplate = TaggingPanelFactory.CreateTaggingTemplatePresenterItemFromModel(m_presenterContext, model, model.Name);
                // The thumbnail is written to the database right after the template is created
                // from the model.
                m_taggingTemplate.UpdateDB(PresenterItemPropertyEnum.Thumbnail);
                RaisePropertyChanged("TaggingTemplate");
            }
            else
            {
                CreateTemplateFromModelAsync(model);
            }
        }

        IPresenterItemTaggingTemplate m_taggingTemplate;
        public IPresenterItemTaggingTemplate TaggingTemplate
        {
            get
            {
                return m_taggingTemplate;
            }
        }

        IPresenterItemTaggingTemplate m_model;

        /// <summary>
        /// Only one load runs at a time: while m_model is set, further calls are ignored.
        /// </summary>
        private void CreateTemplateFromModelAsync(IPresenterItemTaggingTemplate model)
        {
            if (m_model != null)
            {
                return;
            }

            // A placeholder with no panel is created first; it is filled in by
            // model_PropertyChanged once the serialized panel arrives.
            m_taggingTemplate = TaggingPanelFactory.CreateTemporaryTaggingTemplate(m_presenterContext, m_templateThumbnailCopy, null, model.Name, ModelTemplates.None);
            m_model = model;
            // The handler is attached before LoadTaggingTemplate, so a completion notification
            // raised during the call is not missed.
            m_model.PropertyChanged += new PropertyChangedEventHandler(model_PropertyChanged);
            m_model.LoadTaggingTemplate();
        }

        /// <summary>
        /// Waits only for TaggingPanelSerialized and unsubscribes on the first such notification;
        /// removing a new delegate works because delegates are compared by target and method.
        /// </summary>
        void model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (BindableObject.IsProperty(sender, e, "TaggingPanelSerialized"))
            {
                m_model.PropertyChanged -= new PropertyChangedEventHandler(model_PropertyChanged);
                // When the serialized form is null, nothing is stored, but TaggingTemplate is
                // still raised with the empty placeholder.
                if (m_model.TaggingPanelSerialized != null)
                {
                    Model.LocalPresenter.PITaggingTemplate taggingTemplatePresenterItem = m_taggingTemplate as Model.LocalPresenter.PITaggingTemplate;

                    taggingTemplatePresenterItem.TaggingTemplate.CreateFromWebServiceSerializedForm(m_model.TaggingPanelSerialized);
                    // Marked Standard, unlike the Team kind requested from channels, so the copy
                    // counts as an ordinary local template.
                    taggingTemplatePresenterItem.TaggingTemplate.Kind = TaggingTemplateKindEnum.Standard;

                    // Make sure that the tagging panel has a media directory   
                    try
                    {
                        string cachedMediaDirBasePath = m_presenterContext.MediaManager.CachedMediaDirBasePath;
                        if (!Directory.Exists(cachedMediaDirBasePath))
                        {
                            Directory.CreateDirectory(cachedMediaDirBasePath);
                        }

                        // Each template gets its own folder, named by its Guid, under the cached
                        // media base; the template stores the path relative to the media manager.
                        string thumbnailDirPath = Path.Combine(cachedMediaDirBasePath, taggingTemplatePresenterItem.TaggingTemplate.Guid.ToString());
                        Directory.CreateDirectory(thumbnailDirPath);

                        String mediaRelativeDir = m_presenterContext.MediaManager.GetRelativePath(thumbnailDirPath);

                        taggingTemplatePresenterItem.TaggingTemplate.MediaRootDir = mediaRelativeDir;
                    }
                    catch (Exception ex)
                    {
                        // A failure here is only logged; MediaRootDir keeps its earlier value, and
                        // the thumbnail copy and database insert still run.
                        LogHelper.LogException(SystemUIHandler, ex, 0);
                    }

                    // Copy the default thumbnail in the right directory
                    taggingTemplatePresenterItem.Thumbnail = m_templateThumbnailCopy.CopyThumbnail(ModelTemplates.PerformanceAnalysis, taggingTemplatePresenterItem.MediaRootDir);

                    // Add the panel to the database   
                    TaggingPanelFactory.AddTaggingTemplateToDB(m_presenterContext, m_taggingTemplate);
                }
                // Clearing the model lets the next CreateTemplateFromModelAsync call proceed.
                m_model = null;
                RaisePropertyChanged("TaggingTemplate");

            }
        }

        System.Exception m_error;
        public Exception Error
        {
            get
            {
                return m_error;
            }
            // Raises Error on every assignment, even when the same exception is set again.
            set
            {
                m_error = value;
                RaisePropertyChanged("Error");
            }
        }

        /// <summary>
        /// A SessionsPresentNotFound error wrapped in a DataRetrieverException is treated as a
        /// channel with nothing to return, and the next channel is queried. Any other error ends
        /// the chain with the remaining ids left queued.
        /// </summary>
        private void HandlePresenterItemTaggingTemplateListDataRetrieverError(Exception exception)
        {
            bool ignoreError = false;
            if (exception is DataRetrieverException)
            {
                ignoreError = ((DataRetrieverException)exception).InnerException is PresenterDataErrorException && ((PresenterDataErrorException)((DataRetrieverException)exception).InnerException).Detail == PresenterDataErrorExceptionDetail.SessionsPresentNotFound;
            }

            if (ignoreError)
            {
                ProcessNextChannelQuery();
            }
            else
            {
                IsRetrievingData = false;
                Error = exception;
            }
        }
        private void HandlePresenterItemTaggingTemplateListRetrieved(List<IPresenterItemTaggingTemplate> presenterItemTaggingTemplateList, QueryToken queryToken)
        {
            // Drops responses that do not match the current request, for example one that arrives
            // after the queue has drained and the token was cleared.
            if (m_queryToken == null || m_queryToken != queryToken)
            {
                return;
            }

            foreach (IPresenterItemTaggingTemplate presenterItemTaggingTemplate in presenterItemTaggingTemplateList)
            {
                m_presenterItemTaggingTemplateList.Add(presenterItemTaggingTemplate);
            }

            ProcessNextChannelQuery();
        }

        /// <summary>
        /// Retriever events are subscribed before base activation and channel lister activation, so
        /// responses started by that activation are received. They are removed on deactivation, so
        /// results that arrive later are not added.
        /// </summary>
        public override void Activate(bool isActive)
        {
            if (isActive)
            {
                if (m_taggingTemplateListDataRetriever != null)
                {
                    m_taggingTemplateListDataRetriever.PresenterItemTaggingTemplateListDataRetrieverError += new DataAccessorErrorHandler(HandlePresenterItemTaggingTemplateListDataRetrieverError);
                    m_taggingTemplateListDataRetriever.PresenterItemTaggingTemplateListRetrieved += new PresenterItemTaggingTemplateListRetrievedHandler(HandlePresenterItemTaggingTemplateListRetrieved);
                }

                base.Activate(isActive);

                if (m_uploadDestinationViewModel != null && m_uploadDestinationViewModel.ChannelListerViewModel != null)
                {
                    m_uploadDestinationViewModel.ChannelListerViewModel.Activate(true);
                }
            }
            else
            {
                if (m_taggingTemplateListDataRetriever != null)
                {
                    m_taggingTemplateListDataRetriever.PresenterItemTaggingTemplateListDataRetrieverError -= new DataAccessorErrorHandler(HandlePresenterItemTaggingTemplateListDataRetrieverError);
                    m_taggingTemplateListDataRetriever.PresenterItemTaggingTemplateListRetrieved -= new PresenterItemTaggingTemplateListRetrievedHandler(HandlePresenterItemTaggingTemplateListRetrieved);
                }

                base.Activate(isActive);
            }
            m_isActive = isActive;
        }

        public bool IsActive
        {
            get
            {
                return m_isActive;
            }
        }
    }
}
