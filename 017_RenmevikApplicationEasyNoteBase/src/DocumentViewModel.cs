/*
 * Drives one document view through a two-step load from the shared cache. Activate subscribes and
 * requests the document with the view model itself as the request token; the document handler then
 * requests that document's template, and the template handler builds the statistics when none were
 * passed in. Display properties are computed on each read and are all re-announced by RaiseAll.
 * The protected scene and segment handlers keep statistics, event list and notifications in step,
 * and the save helpers write the document, a segment or the template back through UpdateDB.
 */
using System;
using System.Windows.Input;
using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.ViewModel;
using Renmevik.Application.EasyNote.Base.Resources;

namespace Renmevik.Application.EasyNote.Base
{
    /// <summary>
    /// A document (notebook) with its panel: loads both on activation, keeps the statistics and
    /// the event list in step with scene and event changes, and saves the document.
    /// </summary>
    public class DocumentViewModel : DisposableViewModelBase, IMainViewModel
    {
        /// <summary>
        /// Event arguments carrying one value.
        /// </summary>
        public class ReadOnlyEventArgs<T> : EventArgs
        {
            public ReadOnlyEventArgs(T parameter)
            {
                Parameter = parameter;
            }

            /// <summary>
            /// Set once in the constructor; the private setter keeps it read-only for handlers.
            /// </summary>
            public T Parameter { get; private set; }
        }

        /// <summary>
        /// Supplies the document reference, the settings, the NewScene flag and an optional stats
        /// builder; ApplicationSettings and NewScene read it on every access.
        /// </summary>
        private TaggingInitParams m_taggingInitParams;
        private IPresenterContext m_presenterContext;
        /// <summary>
        /// Null until the document load answers. The display properties and SaveDocumentNow check
        /// for null, while SaveSegmentModified, SaveSceneAdded and InsertSegment with save set
        /// expect it to be loaded.
        /// </summary>
        private IPresenterItemMatch m_document;
        private IPresenterItemTaggingTemplate m_taggingTemplate;
        /// <summary>
        /// May start null when the init params carry none; it is then built when the template
        /// arrives, and the scene and segment handlers skip it while it is null.
        /// </summary>
        private StatsBuilder m_statsBuilder;
        private EventListViewModel m_eventListViewModel = new EventListViewModel();
        private bool m_isActive;

        public event EventHandler SegmentDeleted;
        public event EventHandler<ReadOnlyEventArgs<bool>> SegmentMarkedAsFavorite;

        public DocumentViewModel(TaggingInitParams taggingInitParams, IPresenterContext presenterContext)
        {
            m_taggingInitParams = taggingInitParams;
            m_presenterContext = presenterContext;
            m_statsBuilder = taggingInitParams.StatsBuilder;
            // Bindings are installed at construction, before any load, so the commands are live
            // while the document is still loading.
            InitCommandBindings();
        }

        protected override void DisposeDerived()
        {
            // Deactivating first detaches the cache handlers, so no load answer reaches this
            // object after its event list is disposed; when already inactive the call returns at
            // once.
            Activate(false);
            m_eventListViewModel.Dispose();
            base.DisposeDerived();
        }

        #region Properties
        public IPresenterContext PresenterContext { get { return m_presenterContext; } }

        public IPresenterItemMatch Document { get { return m_document; } }

        public IPresenterItemTaggingTemplate TaggingTemplate { get { return m_taggingTemplate; } }

        public StatsBuilder StatsBuilder { get { return m_statsBuilder; } }

        public EventListViewModel EventListViewModel { get { return m_eventListViewModel; } }

        public ApplicationSettings ApplicationSettings { get { return m_taggingInitParams.ApplicationSettings; } }

        public bool NewScene { get { return m_taggingInitParams.NewScene; } }

        public IPresenterItemScene LastScene
        {
            get { return (m_document != null && m_document.SceneList.Count > 0) ? m_document.SceneList[m_document.SceneList.Count - 1] : null; }
        }

        /// <summary>
        /// The panel's default scene name followed by the number the next scene gets.
        /// </summary>
        public string NextSceneName
        {
            get
            {
                string name = (m_taggingTemplate != null && m_taggingTemplate.TaggingPanel != null) ? m_taggingTemplate.TaggingPanel.GameSheet.SceneDefaultName : string.Empty;
                // The scene count plus one is the next scene's number: a panel default name of
                // Scene and two existing scenes give Scene 3.
                int number = (m_document != null ? m_document.SceneList.Count : 0) + 1;
                // Trim drops the separating space when there is no default name, so that case
                // gives just 3.
                return string.Format("{0} {1}", name, number).Trim();
            }
        }

        public string DocumentNameForDisplay { get { return m_document != null ? m_document.Name : string.Empty; } }

        public string DocumentCreatedDateForDisplay
        {
            // A non-null LastScene proves there is at least one scene, so SceneList[0] exists; the
            // first scene's creation date is shown in local time with the current culture's short
            // date pattern.
            get { return (m_document != null && LastScene != null) ? m_document.SceneList[0].CreatedDate.ToLocalTime().ToString("d") : string.Empty; }
        }

        public string DocumentDurationForDisplay
        {
            get
            {
                long ticks = 0;
                // Sums CueOut minus CueIn of every scene in ticks: scenes of 30 and 90 seconds
                // give 1,200,000,000 ticks, shown as 00:02:00.
                if (m_document != null)
                    foreach (IPresenterItemScene scene in m_document.SceneList)
                        ticks += scene.CueOut - scene.CueIn;
                // The format has no days part, so a total of 25 hours shows as 01:00:00.
                return TimeSpan.FromTicks(ticks).ToString(@"hh\:mm\:ss");
            }
        }

        public string TotalEventCountForDisplay
        {
            get
            {
                int count = m_document != null ? m_document.SegmentCount : 0;
                // Only a count of exactly 1 uses the singular text; 0 and any higher count use the
                // plural one.
                return count == 1 ? EasyNoteBaseStrings.EventList_SceneEventCountFormat(count) : EasyNoteBaseStrings.EventList_SceneEventCountPluralFormat(count);
            }
        }

        public string TotalSceneCountForDisplay
        {
            get
            {
                int count = m_document != null ? m_document.SceneList.Count : 0;
                return count == 1 ? EasyNoteBaseStrings.DocumentSummary_SceneCountFormat(count) : EasyNoteBaseStrings.DocumentSummary_SceneCountPluralFormat(count);
            }
        }

        public virtual string GetSceneDurationForDisplay(IPresenterItemScene scene)
        {
            return TimeSpan.FromTicks(scene.CueOut - scene.CueIn).ToString(@"hh\:mm\:ss");
        }
        #endregion

        #region Activation
        public bool IsActive { get { return m_isActive; } }

        /// <summary>
        /// Activating loads the document, then its panel.
        /// </summary>
        public virtual void Activate(bool isActive)
        {
            // The early return keeps a repeated call from attaching the handlers twice, or from
            // detaching them when they are not attached.
            if (m_isActive == isActive)
                return;
            m_isActive = isActive;
            IGlobalCacheManager cache = m_presenterContext.GlobalCacheManager;
            if (isActive)
            {
                cache.MatchLoaded += GlobalCacheManager_MatchLoaded;
                cache.TaggingTemplateLoaded += GlobalCacheManager_TaggingTemplateLoaded;
                // Handlers are attached before LoadMatch, so an answer raised during the call
                // still arrives. Passing this as userState lets the handlers tell their own
                // answers from those for other users of the shared cache.
                cache.LoadMatch(m_taggingInitParams.DocumentRef, this);
            }
            else
            {
                // Deactivation only detaches the handlers; the loaded document, template and
                // statistics stay in place, and a later activation loads the document again.
                cache.MatchLoaded -= GlobalCacheManager_MatchLoaded;
                cache.TaggingTemplateLoaded -= GlobalCacheManager_TaggingTemplateLoaded;
            }
            RaisePropertyChanged("IsActive");
        }

        private void GlobalCacheManager_MatchLoaded(IPresenterItemMatch piMatch, object userState)
        {
            // The cache answers every subscriber, so loads requested by other objects are ignored
            // here.
            if (userState != this)
                return;
            m_document = piMatch;
            m_eventListViewModel.Document = piMatch;
            HandleDocumentLoaded(piMatch);
            // The template is requested only after the document arrives, because its reference
            // comes from the document; this order also means the template handler finds m_document
            // set.
            m_presenterContext.GlobalCacheManager.LoadTaggingTemplate(piMatch.TaggingTemplateReference, this);
        }

        private void GlobalCacheManager_TaggingTemplateLoaded(IPresenterItemTaggingTemplate piTaggingTemplate, object userState)
        {
            if (userState != this)
                return;
            m_taggingTemplate = piTaggingTemplate;
            // A builder passed in through the init params is kept; only a missing one is built,
            // from the loaded document and the template's panel.
            if (m_statsBuilder == null)
                m_statsBuilder = new StatsBuilder(m_document, piTaggingTemplate.TaggingPanel);
            HandleTaggingTemplateLoaded(piTaggingTemplate);
        }

        protected virtual void HandleDocumentLoaded(IPresenterItemMatch document)
        {
            RaiseAll();
        }

        protected virtual void HandleTaggingTemplateLoaded(IPresenterItemTaggingTemplate template)
        {
            RaiseAll();
        }

        protected virtual void RaiseAll()
        {
            RaisePropertyChanged("Document");
            RaisePropertyChanged("TaggingTemplate");
            RaisePropertyChanged("StatsBuilder");
            RaisePropertyChanged("LastScene");
            RaisePropertyChanged("NextSceneName");
            RaisePropertyChanged("DocumentNameForDisplay");
            RaisePropertyChanged("DocumentCreatedDateForDisplay");
            RaisePropertyChanged("DocumentDurationForDisplay");
            RaisePropertyChanged("TotalEventCountForDisplay");
            RaisePropertyChanged("TotalSceneCountForDisplay");
        }
        #endregion

        #region Scenes and segments
        protected bool SegmentIsPartOfCurrentMatch(IPresenterItemSegment segment)
        {
            // Membership is by object identity: the segment's scene must point back to the very
            // document instance held here.
            return segment != null && segment.ParentScene != null && segment.ParentScene.ParentDocument == m_document;
        }

        /// <summary>
        /// Each of these handlers updates the statistics when present, then the event list, then
        /// re-announces every display property.
        /// </summary>
        protected void HandleSceneAdded(IPresenterItemScene scene)
        {
            if (m_statsBuilder != null)
                m_statsBuilder.AddScene(scene);
            m_eventListViewModel.OnSceneAdded(scene);
            RaiseAll();
        }

        protected virtual void HandleSegmentAdded(int pos, IPresenterItemSegment segment)
        {
            if (m_statsBuilder != null)
                m_statsBuilder.AddSegment(segment);
            m_eventListViewModel.OnSegmentAdded(pos, segment);
            RaiseAll();
        }

        protected virtual void HandleSegmentRemoved(IPresenterItemScene parentScene, IPresenterItemSegment segment)
        {
            if (m_statsBuilder != null)
                m_statsBuilder.RemoveSegment(parentScene, segment);
            m_eventListViewModel.OnSegmentRemoved(parentScene, segment);
            RaiseAll();
        }

        protected void HandleSegmentEdited(IPresenterItemSegment segment)
        {
            // An edit reaches only the event list: the statistics are not updated and no
            // properties are re-announced.
            m_eventListViewModel.OnSegmentEdited(segment);
        }

        /// <summary>
        /// Adds the segment to the scene (pos -1 appends it) and, when asked, saves the document.
        /// </summary>
        protected void InsertSegment(int pos, IPresenterItemScene scene, IPresenterItemSegment segment, bool save)
        {
            // The scene receives only the segment; pos reaches nothing but the event list, through
            // HandleSegmentAdded.
            scene.AddSegment(segment);
            HandleSegmentAdded(pos, segment);
            if (save)
                m_document.UpdateDB(PresenterItemPropertyEnum.MatchAddSegment);
        }

        public virtual void DeleteSegment(IPresenterItemSegment segment)
        {
            // The parent scene is read before RemoveSegment so the handlers get the scene the
            // segment was taken from, whatever removal does to the segment.
            IPresenterItemScene parentScene = segment.ParentScene;
            parentScene.RemoveSegment(segment);
            HandleSegmentRemoved(parentScene, segment);
            SaveDocumentNow();
            // Listeners hear of the deletion only after the whole document has been saved.
            if (SegmentDeleted != null)
                SegmentDeleted(this, EventArgs.Empty);
        }

        protected void SaveSegmentModified(int id)
        {
            // Scans every scene and segment without stopping at the first hit, so each segment
            // with this id is saved and an unknown id saves nothing; the document must already be
            // loaded.
            foreach (IPresenterItemScene scene in m_document.SceneList)
                foreach (IPresenterItemSegment segment in scene.SegmentList)
                    if (segment.Id == id)
                        segment.UpdateDB(PresenterItemPropertyEnum.MatchAll);
        }

        protected void SaveSceneAdded()
        {
            m_document.UpdateDB(PresenterItemPropertyEnum.MatchAddScene);
        }

        protected void SaveDocumentNow()
        {
            if (m_document != null)
                m_document.UpdateDB(PresenterItemPropertyEnum.MatchAll);
        }

        protected void DeferredSaveTaggingTemplate()
        {
            if (m_taggingTemplate != null)
                m_taggingTemplate.UpdateDB(PresenterItemPropertyEnum.TagginPanel);
        }
        #endregion

        #region Commands
        public RoutedCommand MarkSegmentAsFavoriteCommand { get { return EasyNoteCommands.MarkSegmentAsFavoriteCommand; } }

        public RoutedCommand DeleteSegmentCommand { get { return PresenterCommands.DeleteSegmentCommand; } }

        protected void InitCommandBindings()
        {
            AddGlobalCommandBinding(MarkSegmentAsFavoriteCommand, MarkSegmentAsFavorite_Execute, Segment_CanExecute);
            AddGlobalCommandBinding(DeleteSegmentCommand, DeleteSegment_Execute, Segment_CanExecute);
        }

        private void Segment_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Enabled only for a segment parameter; null or any other object disables both
            // commands.
            e.CanExecute = e.Parameter is IPresenterItemSegment;
        }

        /// <summary>
        /// Toggles the favourite mark of the event and saves it.
        /// </summary>
        private void MarkSegmentAsFavorite_Execute(object sender, ExecutedRoutedEventArgs e)
        {
            IPresenterItemSegment segment = e.Parameter as IPresenterItemSegment;
            PISegmentViewModel segmentViewModel = segment != null ? segment.Extension as PISegmentViewModel : null;
            // Without a PISegmentViewModel extension the command is left unhandled and routing
            // continues.
            if (segmentViewModel == null)
                return;
            segmentViewModel.IsFavorite = !segmentViewModel.IsFavorite;
            segment.UpdateDB(PresenterItemPropertyEnum.KeywordList);
            HandleSegmentEdited(segment);
            if (SegmentMarkedAsFavorite != null)
                SegmentMarkedAsFavorite(this, new ReadOnlyEventArgs<bool>(segmentViewModel.IsFavorite));
            e.Handled = true;
        }

        private void DeleteSegment_Execute(object sender, ExecutedRoutedEventArgs e)
        {
            DeleteSegment((IPresenterItemSegment)e.Parameter);
            e.Handled = true;
        }
        #endregion
    }
}
