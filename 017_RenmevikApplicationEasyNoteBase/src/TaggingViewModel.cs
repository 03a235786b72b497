using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Renmevik.Common;
using Renmevik.Application.EasyNote.Base.Converters;
using Renmevik.Library;
using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;

namespace Renmevik.Application.EasyNote.Base
{
    /// <summary>
    /// A view model to support tagging.
    /// </summary>
    public class TaggingViewModel : DocumentViewModel, IKeywordBuilder
    {
        /// <summary>
        /// Creates the tagging view model
        /// </summary>
        /// <param name="taggingInitParams">Tagging initialization parameters</param>
        /// <param name="presenterContext">Presenter context</param>
        public static TaggingViewModel CreateTaggingViewModel(TaggingInitParams taggingInitParams, IPresenterContext presenterContext)
        {
            Guard.ArgumentNull("taggingInitParams", taggingInitParams);
            return new TaggingViewModel(taggingInitParams, presenterContext);
        }

        /// <summary>
        /// Internal constructor.
        /// </summary>
        /// <param name="taggingInitParams">Tagging initialization parameters</param>
        /// <param name="presenterContext">Presenter context</param>
        internal TaggingViewModel(TaggingInitParams taggingInitParams, IPresenterContext presenterContext)
            : base(taggingInitParams, presenterContext)
        {
            InitCommandBindings();
        }
        
        // Variables
        private IPresenterItemSegment m_lastEvent;
        private IPresenterItemSegment m_variableEvent;
        private TaggingButton m_variableEventButton;
        private TaggingButton m_lastEventButton;

        // timer and related vars
        private DateTimeOffset m_startTime;
        private IntervalDispatcherTimer m_timer;
        private IPresenterItemScene m_recordingScene;

        // panel
        private TaggingPanelViewModel m_taggingPanelViewModel = new TaggingPanelViewModel();

        // recording state
        private bool m_isRecording;
        private TimeSpan m_lastSceneDuration = TimeSpan.FromTicks(0);
        
        #region Overrides

        /// <summary>
        /// See base.
        /// </summary>
        protected override void DisposeDerived()
        {
            // The panel can be replaced through the property setter, so whatever panel is current
            // at disposal is the one disposed.
            if( m_taggingPanelViewModel != null )
            {
                m_taggingPanelViewModel.Dispose();
                m_taggingPanelViewModel = null;
            }
            base.DisposeDerived();
        }

        /// <summary>
        /// See base.
        /// </summary>
        public override void Activate(bool isActive)
        {
            // Stop recording when we're no longer active
            if (!isActive && IsRecording)
            {
                // Recording is stopped before deactivation so that the scene cue out and any
                // pending variable event are saved.
                StopRecording();
            }
        
            base.Activate(isActive);
        }
        #endregion

        #region Panel

        /// <summary>
        /// TaggingPanelViewModel used for external access
        /// </summary>
        public TaggingPanelViewModel TaggingPanelViewModel
        {
            get
            {
                return m_taggingPanelViewModel;
            }
            set
            {
                m_taggingPanelViewModel = value;
            }
        }
        /// <summary>
        /// Returns the title for the group recording header button
        /// </summary>
        public string RecordButtonDisplayTitle
        {
            get
            {
                string title = null;
                if( IsRecording )
                {
                    title = string.Format( Resources.EasyNoteBaseStrings.TaggingStopRecording, LastScene.Name );
                }
                else
                {
                    title = string.Format( Resources.EasyNoteBaseStrings.TaggingStartRecording, NextSceneName );
                }

                return title;
            }
        }

        /// <summary>
        /// Add a new scene and save
        /// </summary>
        public void AddNewScene()
        {
            IPresenterItemScene newScene = CreateScene();
            Document.AddScene(newScene);
            HandleSceneAdded(newScene);
            SaveSceneAdded();
        }

        /// <summary>
        /// Create new scene object but not add to document
        /// </summary>
        public IPresenterItemScene CreateScene()
        {
            // Create a new scene
            //
            IPresenterItemScene newScene = PresenterContext.GlobalCacheManager.PresenterItemFactory.CreateTempScene(true);
            newScene.Name = NextSceneName;
            newScene.CueIn = 0;
            newScene.CueOut = 0;
            return newScene;
        }
        #endregion
        #region Keyword Editing
        /// <summary>
        /// Applies the passed keyword list(s) to the passed segment.
        /// </summary>
        /// <param name="segment">Segment to apply to</param>
        /// <param name="kwl">Keyword list to apply</param>
        private void AddKeywords(IPresenterItemSegment segment, IKeywordListList kwl, bool updateStats)
        {
            if( kwl == null )
            {
                return;
            }

            if( segment == null )
            {
                return;
            }

            if (updateStats)
            {
                StatsBuilder.AddKeywordList(segment, kwl);
            }

            foreach (IKeywordList k in kwl)
            {
                AddKeyword(segment, k, updateStats);
            }
        }

        /// <summary>
        /// Removes the passed keyword list(s) from the passed segment.
        /// </summary>
        /// <param name="segment">Segment to remove from</param>
        /// <param name="kwl">Keyword list to remove</param>
        private void RemoveKeywords(IPresenterItemSegment segment, IKeywordListList kwl, bool updateStats)
        {
            if (kwl == null)
            {
                return;
            }
            if (segment == null || segment.KeywordList == null || segment.KeywordList.Count == 0)
            {
                return;
            }

            if (updateStats)
            {
                StatsBuilder.RemoveKeywordList(segment, kwl);
            }

            foreach (IKeywordList k in kwl)
            {
                RemoveKeyword(segment, k, updateStats);
            }
        }

        /// <summary>
        /// Returns true if all of the keywords with a value in the passed keyword list exist in kwlToSearch.
        /// </summary>
        /// <param name="kwlToSearch">Keyword list to search within</param>
        /// <param name="kwl">Keyword list to search for</param>
        /// <returns>True if found</returns>
        public static bool FindKeywords(IKeywordListList kwlToSearch, IKeywordListList kwl)
        {
            if (kwl == null)
            {
                return false;
            }

            if (kwlToSearch == null)
            {
                return false;
            }

            // false until a keyword is matched
            bool found = false;

            foreach (IKeywordList k in kwl)
            {
                if (!String.IsNullOrEmpty(k.Second)) // has a value
                {
                    if (!HasKeyword(kwlToSearch, k))
                    {
                        // no match
                        return false;
                    }
                    else // found
                    {
                        found = true;
                    }
                }
            }

            return found;
        }

        /// <summary>
        /// Returns true if all of the keywords with a value in the passed keyword list exist in segment.
        /// </summary>
        /// <param name="segment">Segment to search within</param>
        /// <param name="kwl">Keyword list to search for</param>
        /// <returns>True if found</returns>
        public static bool FindKeywords(IPresenterItemSegment segment, IKeywordListList kwl)
        {
            if (kwl == null)
            {
                return false;
            }

            if (segment == null || segment.KeywordList == null || segment.KeywordList.Count == 0)
            {
                return false;
            }

            // false until a keyword is matched
            bool found = false;

            foreach (IKeywordList k in kwl)
            {
                if (!String.IsNullOrEmpty(k.Second)) // has a value
                {
                    if (!HasKeyword(segment, k))
                    {
                        // no match
                        return false;
                    }
                    else // found
                    {
                        found = true;
                    }
                }
            }

            return found;
        }

        /// <summary>
        /// Returns true if the column is part of the team schema
        /// </summary>
        private static bool IsTeamColumn(SchemaColumnDefinition col)
        {
            if (col.ColumnType is SchemaColumnType)
            {
                SchemaColumnType ct = col.ColumnType as SchemaColumnType;
                return ct.SchemaRef.Id == SchemaRef.TeamSchema.Id;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Dynamically creates keywords for all columns in a tagging schema.
        /// </summary>
        /// <param name="taggingPanel">Tagging panel object</param>
        /// <param name="schema">Tagging schema</param>
        /// <param name="lexiconEntry">Lexicon entry to create keywords from</param>
        /// <param name="kwl">Keyword list to add keywords to</param>
        private static void PopulateKeywordList(ITaggingPanel taggingPanel, Schema schema, LexiconEntry lexiconEntry, IKeywordListList kwl, IKeywordList keyword)
        {
            if (schema == null)
            {
                return;
            }

            // For each column in the schema
            foreach (SchemaColumnDefinition column in schema.Columns)
            {
                LexiconValue lexiconValue;

                // If there is a value for this column in the lexicon entry
                if (lexiconEntry != null && lexiconEntry.Values.TryGetValue(column.Name, out lexiconValue))
                {
                    IKeywordList k = Factory.Document.CreateKeyword();

                    // handle the keyword column explicitly
                    if (keyword != null && column.IsDefault)
                    {
                        keyword.DeepCopyTo(k);
                    }

                    // If there is no keyword from the lexicon, then the name of the schema column is used
                    else if (IsTeamColumn(column))
                    {
                        // Team columns are named from the category keyword's first item. This
                        // expects keyword to be non-null here.
                        k.Add(String.Format(Resources.EasyNoteBaseStrings.TaggingTeamCategoryName, keyword.First));
                    }
                    else
                    {
                        k.Add(column.Name);
                    }
                    // If it is a string
                    if (lexiconValue.Value is string)
                    {
                        string valueString = lexiconValue.Value as string;
                        if (!String.IsNullOrEmpty(valueString))
                        {
                            k.Add(valueString);
                            kwl.Add(k);
                        }
                    }
                    // Otherwise if it is a lexicon entry, invoke recursively
                    else if (lexiconValue.Value is LexiconEntry)
                    {
                        var sct = column.ColumnType as SchemaColumnType;
                        PopulateKeywordList(taggingPanel, taggingPanel.GetSchema(sct.SchemaRef), lexiconValue.Value as LexiconEntry, kwl, k);
                    }
                }
                else
                {
                    IKeywordList k = Factory.Document.CreateKeyword();

                    if (keyword != null && column.IsDefault)
                    {
                        keyword.DeepCopyTo(k);
                    }
                    else
                    {
                        k.Add(column.Name);
                    }

                    // This dereferences lexiconEntry without a null check. Both callers shown
                    // check it for null before calling.
                    if (column.IsDefault && !String.IsNullOrEmpty(lexiconEntry.Label))
                    {
                        k.Add(lexiconEntry.Label);
                    }

                    kwl.Add(k);
                }
            }
        }
        
        /// <summary>
        /// Dynamically creates keywords for all columns in a tagging schema.
        /// </summary>
        /// <param name="taggingPanel">Tagging panel object</param>
        /// <param name="schemaRef">Tagging schema reference</param>
        /// <param name="lexiconEntry">Lexicon entry to create keywords from</param>
        /// <param name="kwl">Keyword list to add keywords to</param>
        private static void PopulateKeywordList(ITaggingPanel taggingPanel, SchemaRef schemaRef, LexiconEntry lexiconEntry, IKeywordListList kwl, IKeywordList keyword)
        {
            // Get the schema from the reference.  There should not be any cyclic references in the
            // schema referencing, otherwise we need to guard against infinite recursion.
            //
            Schema schema = taggingPanel.GetSchema(schemaRef);

            // If we have a valid schema and lexicon entry
            if (schema != null && lexiconEntry != null)
            {
                PopulateKeywordList(taggingPanel, schema, lexiconEntry, kwl, keyword);
            }
        }
        
        /// <summary>
        /// Converts a tagging button to keyword lists
        /// </summary>
        /// <param name="taggingPanel">Tagging panel object</param>
        /// <param name="schemaRef">Schema reference to use</param>
        /// <param name="lexiconEntry">The lexicon entry associated with the button</param>
        /// <param name="category">The cateogry of the button (overrides the category property on the button)</param>
        public static IKeywordListList ToKeywordList(ITaggingPanel taggingPanel, SchemaRef schemaRef, LexiconEntry lexiconEntry, string category)
        {
            IKeywordListList kwl = Factory.Document.CreateKeywordList();
            // With an empty category, no keywords are produced and the returned list is empty.
            if (!String.IsNullOrEmpty(category))
            {
                IKeywordList categoryKeyword = Factory.Document.CreateKeyword();
                categoryKeyword.Add(category);
                PopulateKeywordList(taggingPanel, schemaRef, lexiconEntry, kwl, categoryKeyword);
            }
            return kwl;
        }

        /// <summary>
        /// Converts a tagging button to keyword lists
        /// </summary>
        /// <param name="taggingButton">The tagging button to convert</param>
        public IKeywordListList ToKeywordList(TaggingButton taggingButton)
        {
            IKeywordListList kwl = Factory.Document.CreateKeywordList();
            IKeywordList categoryKeyword = Factory.Document.CreateKeyword();
            categoryKeyword.Add(taggingButton.Category);

            // A dynamic lexicon entry takes priority over the static one. When neither is set, the
            // returned list is empty.
            if (taggingButton.DynamicLexiconEntry != null)
            {
                PopulateKeywordList( TaggingTemplate.TaggingPanel, taggingButton.SchemaRef, taggingButton.DynamicLexiconEntry, kwl, categoryKeyword );
            }
            else if (taggingButton.LexiconEntry != null)
            {
                PopulateKeywordList(TaggingTemplate.TaggingPanel, taggingButton.SchemaRef, taggingButton.LexiconEntry, kwl, categoryKeyword);
            }

            return kwl;
        }

        /// <summary>
        /// Checks if the passed keyword list has the passed keyword.
        /// </summary>
        /// <param name="kwlToSearch">Keyword list to search within</param>
        /// <param name="keyword">Keyword to search for</param>
        /// <returns>True if found</returns>
        public static bool HasKeyword(IKeywordListList kwlToSearch, IKeywordList keyword)
        {
            foreach (IKeywordList k in kwlToSearch)
            {
                Keyword kw = (Keyword)k; 
                if (kw.Equals((object)keyword))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks if the passed object has the passed keyword
        /// </summary>
        /// <param name="segment">Object to search within</param>
        /// <param name="keyword">Keyword to search for</param>
        /// <returns>True if found</returns>
        public static bool HasKeyword(IPresenterItemSegment segment, IKeywordList keyword)
        {
            foreach (Keyword k in segment.KeywordList)
            {
                if (k.Equals((object)keyword))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks if the passed object has the passed keyword
        /// </summary>
        /// <param name="segment">Object to search within</param>
        /// <param name="keyword">Keyword category to search for</param>
        /// <returns>True if found</returns>
        public bool HasKeywordCategory(IPresenterItemSegment segment, IKeywordList keyword)
        {
            bool found = false;

            foreach (Keyword k in segment.KeywordList)
            {
                found = k.First == keyword.First;
                if (found)
                {
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Remove the passed keyword from the passed object
        /// </summary>
        /// <param name="segment">Object to remove from</param>
        /// <param name="keyword">Keyword to remove</param>
        /// <returns>true if removed, false if not found</returns>
        private bool RemoveKeyword(IPresenterItemSegment segment, IKeywordList keyword, bool updateStats)
        {
            foreach (Keyword k in segment.KeywordList)
            {
                if (k.Equals((Keyword)keyword))
                {
                    segment.RemoveKeyword(k);
                    if (updateStats)
                    {
                        StatsBuilder.RemoveKeyword(segment, k);
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Add the passed keyword to the passed object if it has a value.
        /// </summary>
        /// <param name="segment">Object to add to</param>
        /// <param name="keyword">Keyword to add</param>
        private void AddKeyword(IPresenterItemSegment segment, IKeywordList keyword, bool updateStats)
        {
            // use Keyword type to ensure exclusive handling is performed (KeywordList.Add exhibits slightly different behaviour for remove existing)
            if (!String.IsNullOrEmpty(keyword.Second))
            {
                segment.AddKeyword(keyword as Keyword);

                if (updateStats)
                {
                    StatsBuilder.AddKeyword(segment, keyword);
                }
            }
        }

        /// <summary>
        /// Event for notification that keywords have been removed in response 
        /// to a tagging button toggle.
        /// </summary>
        public event KeywordListEventHandler KeywordsRemoved;

        /// <summary>
        /// Event for notification that keywords have been added in response 
        /// to a tagging button toggle.
        /// </summary>
        public event KeywordListEventHandler KeywordsAdded;

        /// <summary>
        /// Iterates through all the keyword lists of the passed tagging button
        /// and toggles each as appropriate.
        /// </summary>
        /// <param name="segment">Object that will be affected by toggling keywords</param>
        /// <param name="taggingButton">Tagging button that will be used to extract keywords from</param>
        /// <param name="notify">Fire events</param> 
        private bool AssignKeywords(IPresenterItemSegment segment, TaggingButton taggingButton, bool notify)
        {
            bool applyContent = false;
            IKeywordListList kwl = ToKeywordList(taggingButton);

            if (kwl != null && kwl.Count > 0)
            {
                // The press works as a toggle. If every valued keyword of the button is already on
                // the segment, all of them are removed. Otherwise all of them are added.
                bool fullySelected = FindKeywords(segment, kwl);
                if (fullySelected)
                {
                    this.RemoveKeywords(segment, kwl, notify);
                    if (notify && KeywordsRemoved != null)
                    {
                        KeywordsRemoved(this, new KeywordListEventArgs(kwl));
                    }
                }
                else
                {
                    // An exclusive button first removes every existing keyword that shares a first
                    // item with any new keyword, so a category holds one value at a time.
                    if (taggingButton.IsExclusiveKeyword)
                    {
                        // check for other keyword lists with same primary keyword and exclude those
                        IKeywordListList removeKeywords = Factory.Document.CreateKeywordList();
                        bool newPrimary = true;
                        foreach (IKeywordList newKw in kwl)
                        {
                            foreach (IKeywordList checkKw in segment.KeywordList)
                            {
                                if (checkKw.First == newKw.First)
                                {
                                    removeKeywords.Add(checkKw);
                                    newPrimary = false;
                                }
                            }
                        }
                        if (!newPrimary)
                        {
                            this.RemoveKeywords(segment, removeKeywords, notify);
                        }
                    }

                    this.AddKeywords(segment, kwl, notify);
                    if (notify && KeywordsAdded != null)
                    {
                        KeywordsAdded(this, new KeywordListEventArgs(kwl));
                    }
                }
                
                applyContent = true;
            }

            return applyContent;
        }
        #endregion

        /// <summary>
        /// This is the central tagging button feature.  For a given tagging button, identifies what
        /// behaviour should be applied and updates the presenter items accordingly.
        /// </summary>
        /// <param name="button">Tagging button being pressed</param>
        /// <param name="downTime">Time at which the button was pressed</param>
        public void ApplyBehavior(TaggingButton button, DateTimeOffset downTime)
        {
            if (m_recordingScene == null)
            {
                return;
            }

            bool pauseCounter = ApplicationSettings.PauseCounter;
            TimeSpan pauseCounterTime = TimeSpan.Zero;
            // With the pause counter on, the cue out minus cue in of the scene holds the time
            // already recorded before this resume, and it is added to the new offsets. For
            // example, cue in 0 with cue out 90 s and 10 s since resume gives 100 s.
            if (pauseCounter && m_recordingScene.CueOut > m_recordingScene.CueIn)
            {
                pauseCounterTime = TimeSpan.FromTicks(m_recordingScene.CueOut - m_recordingScene.CueIn);
            }

            switch (button.Behavior)
            {
                case ButtonTemplateBehavior.ToggleLastEvent:
                    // Close off a pending variable event
                    //
                    if (VariableEvent != null)
                    {
                        // Closes the pending variable event at the press time of this button, but
                        // never earlier than its own cue in, so its duration stays zero or
                        // positive.
                        VariableEvent.CueOut = System.Math.Max(VariableEvent.CueIn, (downTime - m_startTime + pauseCounterTime).Ticks);
                        SaveSegmentModified((int)VariableEvent.Id);
                        VariableEventButton = null;
                        VariableEvent = null;
                        
                        // The variable event is closed before this check, so pressing its button a
                        // second time only ends the event and creates no new one.
                        if (button == m_lastEventButton)
                        {
                            // We tap the same toggle button as the variable event, so don't create a new event
                            return;
                        }
                    }
                    
                    // Create a new event
                    IPresenterItemSegment newEvent = PresenterContext.GlobalCacheManager.PresenterItemFactory.CreateTempSegment(true);
                    // The cue in is the offset from the recording start plus the saved scene
                    // length, less the button's preroll, clamped at zero. For example, a press 30
                    // s after start with a 5 s preroll gives 25 s.
                    newEvent.CueIn = System.Math.Max(0, (downTime - m_startTime + pauseCounterTime).Ticks - button.PrerollInTicks);
                    
                    if (button.IsVariableDurationEvent)
                    {
                        VariableEvent = newEvent;
                        VariableEventButton = button;
                    }
                    else
                    {
                        // Fixed-duration events get their cue out at once. Variable events keep
                        // cue out unset until the next toggle press or the end of recording.
                        newEvent.CueOut = System.Math.Max(0, newEvent.CueIn + button.DurationInTicks);
                    }

                    // Assign the keywords and default color
                    //
                    if (newEvent != null)
                    {
                        // Dynamic lexicon entries are provided with a custom name that we should use as the button label
                        //
                        if( null != button.DynamicLexiconEntry )
                        {
                            newEvent.Name = button.DynamicLexiconEntry.Label;
                        }
                        // Otherwise use the label of the lexicon entry
                        else if (button.LexiconEntry != null)
                        {
                            newEvent.Name = button.LexiconEntry.Label;
                        }
                        // Otherwise fallback to the category as the label
                        else
                        {
                            newEvent.Name = button.Category;
                        }

                        // Tag the event isolated
                        AssignKeywords(newEvent, button, false);

                        // Tag the event with all the other tags in the tagging because
                        // we don't get events for those in the case of tagging buttons
                        // with propagate to siblings
                        foreach (var otherButton in m_taggingPanelViewModel.Panel.PermanentButtons)
                        {
                            AssignKeywords(newEvent, otherButton, false);
                        }

                        // Set the color
                        ColorTag colorTag;
                        if (Enum.TryParse(button.ColorTag, out colorTag))
                        {
                            newEvent.Color = colorTag;
                        }

                        // Inserting at -1 appends the segment. HandleSegmentAdded treats -1 as the
                        // end of the scene and makes this segment the LastEvent.
                        InsertSegment(-1, m_recordingScene, newEvent, true);
                        if (KeywordsAdded != null)
                        {
                            KeywordsAdded(this, new KeywordListEventArgs(newEvent.KeywordList));
                        }

                        LastEventButton = button;
                    }
                    break;
                case ButtonTemplateBehavior.LastEvent:
                    if (LastEvent != null)
                    {
                        bool modified = false;

                        // Toggle some keywords
                        //
                        ColorTag colorTag;
                        if (button.IsApplyColorToEvent && Enum.TryParse(button.ColorTag, out colorTag))
                        {
                            LastEvent.Color = colorTag;
                            modified = true;
                        }

                        if (AssignKeywords(LastEvent, button, true))
                        {
                            modified = true;
                        }

                        // If modified, raise the needed events
                        if (modified)
                        {
                            HandleSegmentEdited(LastEvent);
                            RaisePropertyChanged("LastEvent");
                            SaveSegmentModified((int)LastEvent.Id);
                        }
                    }
                    break;
                case ButtonTemplateBehavior.PemanentToggleButton:
                    TaggingPanelViewModel.Panel.TogglePermanentButton(button);
                    RaisePropertyChanged("PermanentButtons");
                    break;
            }
        }

        /// <summary>
        /// Returns an array of the current permanent buttons
        /// </summary>
        public ReadOnlyCollection<TaggingButton> PermanentButtons
        {
            get
            {
                if( null == TaggingPanelViewModel.Panel )
                {
                    return null;
                }

                return TaggingPanelViewModel.Panel.PermanentButtons;
            }
        }

        #region DocumentViewModel

        /// <summary>
        /// See base.
        /// </summary>
        protected override void HandleSegmentAdded( int pos, IPresenterItemSegment segment )
        {
            base.HandleSegmentAdded(pos, segment);
            if (SegmentIsPartOfCurrentMatch(segment))
            {
                // Only an appended segment becomes the LastEvent. Insertions in the middle of the
                // scene leave it unchanged.
                if (pos == -1 || segment.ParentScene.SegmentList.Count - 1 == pos )
                {
                    LastEvent = segment;
                }
            }
        }

        /// <summary>
        /// See base.
        /// </summary>
        protected override void HandleSegmentRemoved( IPresenterItemScene parentScene, IPresenterItemSegment segment )
        {
            base.HandleSegmentRemoved( parentScene, segment );
            // After the LastEvent is removed, it falls back to the final segment of the last
            // scene, or null when not recording.
            if( LastEvent == segment )
            {
                UpdateLastEvent();
            }
        }
        #endregion
        #region Events, variables and related properties

        /// <summary>
        /// LastEvent maintains a reference to the last segment (event) in the current
        /// last scene, used when tagging to allow for extra attributes to be added.
        /// </summary>
        public IPresenterItemSegment LastEvent
        {
            get
            {
                return m_lastEvent;
            }
            set
            {
                // Check if new value is different to existing value
                if (m_lastEvent != value)
                {
                    m_lastEvent = value;
                    RaisePropertyChanged("LastEvent");
                }
            }
        }

        /// <summary>
        /// VariableEvent maintains a reference to the variable event when a
        /// tagging button has its VariableEventDuration property set.
        /// </summary>
        public IPresenterItemSegment VariableEvent
        {
            get
            {
                return m_variableEvent;
            }
            set
            {
                // Check if new value is different to existing value
                if (m_variableEvent != value)
                {
                    m_variableEvent = value;
                    RaisePropertyChanged("VariableEvent");
                }
            }
        }

        /// <summary>
        /// VariableEventButton maintains a reference to the variable tagging button 
        /// that was pressed to initiate the variable event.
        /// </summary>
        public TaggingButton VariableEventButton
        {
            get
            {
                return m_variableEventButton;
            }
            set
            {
                // Check if new value is different to existing value
                if (m_variableEventButton != value)
                {
                    m_variableEventButton = value;
                    RaisePropertyChanged("VariableEventButton");
                }
            }
        }

        /// <summary>
        /// LastEventButton maintains a reference to the last tagging button 
        /// that resulted in a new event being created.
        /// </summary>
        public TaggingButton LastEventButton
        {
            get
            {
                return m_lastEventButton;
            }
            set
            {
                // Check if new value is different to existing value
                if (m_lastEventButton != value)
                {
                    m_lastEventButton = value;
                    RaisePropertyChanged("LastEventButton");
                }
            }
        }
        #endregion

        /// <summary>
        /// See base.
        /// </summary>
        public override void DeleteSegment(IPresenterItemSegment segment)
        {
            // last events are controlled in our view model
            if (m_variableEvent != null && segment == m_variableEvent)
            {
                VariableEventButton = null;
                VariableEvent = null;
            }
            base.DeleteSegment(segment);
        }
        #region Scene Recording
        
        /// <summary>
        /// Start the recording timer.
        /// This method should only be called when recording is started.
        /// </summary>
        private void StartTimer(DateTimeOffset startTime)
        {
            m_startTime = startTime;

            // 500 ms update interval for the duration timer view.
            //
            m_timer = new IntervalDispatcherTimer(500, () => 
            { 
                UpdateLastSceneDuration(); 
            });
        }

        /// <summary>
        /// Stop the recording timer.
        /// This method should only be called when recording is stopped.
        /// </summary>
        private void StopTimer(DateTimeOffset stopTime)
        {
            if (m_timer != null)
            {
                m_timer.Cancel();
                m_timer = null;
            }
            
            // Set the cue out on the recording scene before updating duration
            //
            // On ending recording set the cue out to reflect the time that the scene ended.
            bool pauseCounter = ApplicationSettings.PauseCounter;
            TimeSpan pauseCounterTime = TimeSpan.Zero;
            // This uses the same pause-counter offset as ApplyBehavior. The resulting duration
            // becomes the new cue out of the scene, so the next resume continues from it.
            if (pauseCounter && m_recordingScene.CueOut > m_recordingScene.CueIn)
            {
                pauseCounterTime = TimeSpan.FromTicks(m_recordingScene.CueOut - m_recordingScene.CueIn);
            }

            TimeSpan duration = stopTime - m_startTime + pauseCounterTime;

            // If a variable event is pending, close it off at the end of recording. Otherwise it might only close off later
            // when the user taps on the next event button
            if (m_variableEvent != null)
            {
                m_variableEvent.CueOut = System.Math.Max(m_variableEvent.CueIn, duration.Ticks);
                SaveSegmentModified((int)m_variableEvent.Id);
                VariableEventButton = null;
                VariableEvent = null;
            }

            // Cue out has to be written before UpdateLastSceneDuration. Once recording stops, that
            // method reads the duration from cue out minus cue in.
            m_recordingScene.CueOut = duration.Ticks;
            SaveDocumentNow();

            // Update the view now on the main thread
            //
            UpdateLastSceneDuration();
        }

        #region Recording commands implementation

        /// <summary>
        /// Resume scene recording.  If there are no scenes, or a new scene is requested,
        /// a new scene is created first.
        /// </summary>
        public void ResumeRecording()
        {
            if (IsRecording)
            {
                throw new InvalidOperationException("Cannot start recording, already in recording state.");
            }

            // The template save is deferred before any scene is created, so recording is not held
            // up by it.
            DeferredSaveTaggingTemplate();

            // The document needs a scene first
            //
            if (Document.SceneList.Count == 0 || NewScene)
            {
                AddNewScene();
                RaisePropertyChanged("LastScene");
            }
            m_recordingScene = LastScene;


            bool pauseCounter = ApplicationSettings.PauseCounter;
            // With the pause counter on, timing restarts now and adds the stored scene length.
            // Without it, offsets run from the creation time of the scene.
            StartTimer(pauseCounter ? DateTimeOffset.UtcNow : m_recordingScene.CreatedDate);
            IsRecording = true;

            UpdateLastEvent();
        }

        /// <summary>
        /// Stop recording if recording is currently in progress.
        /// </summary>
        public void StopRecording()
        {
            StopRecordingAt(DateTimeOffset.UtcNow);
            SaveDocumentNow();
        }

        /// <summary>
        /// Gets whether the recording can be stopped.
        /// </summary>
        public bool CanStopRecording
        {
            get
            {
                return IsRecording;
            }
        }
        #endregion

        /// <summary>
        /// Stop recording at the given time; recording must be in progress.
        /// </summary>
        public void StopRecordingAt(DateTimeOffset stopTime)
        {
            if (!IsRecording)
            {
                throw new InvalidOperationException("Cannot stop recording, not in recording state.");
            }

            // IsRecording is cleared first so that UpdateLastSceneDuration inside StopTimer
            // reports the stored length and not a live one.
            IsRecording = false;

            // Stop the timer and update the duration before nulling out the recording scene
            //
            StopTimer(stopTime);

            m_recordingScene = null;
        }

        /// <summary>
        /// Update the scene duration in response to the timer event or when recording stops.
        /// This can be called from either the timer or user interface thread.
        /// </summary>
        protected void UpdateLastSceneDuration()
        {
            // It's tempting to think that we can just call DateTimeOffset.Now on the main
            // thread, however we cannot because the main thread might be blocked when we receive
            // the message to update the text - as a result, we'd might report the stop time
            // to be some arbitrary length of time after the user actually stopped recording.
            DateTimeOffset now = DateTimeOffset.UtcNow;

            // !!!Hack: Insanely, this might get called on a background thread while the
            // view model is being disposed, so we just abort in that case...
            //
            if (Document == null)
            {
                LastSceneDuration = TimeSpan.FromTicks(0);
                return;
            }

            bool pauseCounter = ApplicationSettings.PauseCounter;
            TimeSpan pauseCounterTime = TimeSpan.Zero;
            if (LastScene != null)
            {
                // This is computed even when the pause counter is off, but it is used then only
                // while not recording.
                pauseCounterTime = TimeSpan.FromTicks(LastScene.CueOut - LastScene.CueIn);
            }

            if (IsRecording)
            {
                if (pauseCounter)
                {
                    LastSceneDuration = pauseCounterTime + (now - m_startTime);
                }
                else
                {
                    LastSceneDuration = now - m_startTime;
                }
            }
            else
            {
                LastSceneDuration = pauseCounterTime;
            }
        }

        /// <summary>
        /// Gets whether we are actively recording the events into the current last scene.
        /// </summary>
        public bool IsRecording
        {
            get
            {
                return m_isRecording;
            }
            private set
            {
                // Check if new value is different to existing value
                if (m_isRecording != value)
                {
                    m_isRecording = value;
                    RaisePropertyChanged("IsRecording");
                }
            }
        }

        /// <summary>
        /// Last scene duration.
        /// </summary>
        public TimeSpan LastSceneDuration
        {
            get
            {
                return m_lastSceneDuration;
            }
            set
            {
                // Check if new value is different to existing value
                if (m_lastSceneDuration != value)
                {
                    m_lastSceneDuration = value;
                    RaisePropertyChanged("LastSceneDuration");
                }
            }
        }

        /// <summary>
        /// Accessor for the last scene duration used by the time display on the recording controls.
        /// </summary>
        public string LastSceneDurationForDisplay
        {
            get
            {
                return SportTimeConverter.TimeToString(LastSceneDuration);
            }
        }

        /// <summary>
        /// Accessor for the last event position used by the time display on the recording controls.
        /// </summary>
        public string LastEventPositionForDisplay
        {
            get
            {
                if (LastEvent != null)
                {
                    return SportTimeConverter.TicksToString(LastEvent.CueIn);
                }

                return null;
            }
        }

        /// <summary>
        /// See base.
        /// </summary>
        public override string GetSceneDurationForDisplay(IPresenterItemScene scene)
        {
            if (scene == LastScene && IsRecording)
            {
                return Resources.EasyNoteBaseStrings.TaggingSceneRecordingDuration;
            }
            else
            {
                return base.GetSceneDurationForDisplay(scene);
            }
        }
        #endregion

        #region TaggingModel

        /// <summary>
        /// See base.
        /// </summary>
        protected override void HandleTaggingTemplateLoaded( IPresenterItemTaggingTemplate template )
        {
            m_taggingPanelViewModel.Panel = template.TaggingPanel;
            
            // if we had to create a new tagging panel, then we must reset thier permanent buttons
            if (NewScene && template.TaggingPanel != null)
            {
                template.TaggingPanel.ResetPermanentButtons();
            }

            RaisePropertyChanged("PermanentButtons");

            base.HandleTaggingTemplateLoaded(template);
        }

        /// <summary>
        /// Responsible for handling updates on tagging scene changes.
        /// </summary>
        protected override void HandleDocumentLoaded(IPresenterItemMatch document)
        {
            base.HandleDocumentLoaded(document);
            UpdateLastEvent();
        }

        private void UpdateLastEvent()
        {
            IPresenterItemScene lastScene = LastScene;
            // LastEvent is set only while recording, so LastEvent tagging has no effect outside a
            // recording.
            if (lastScene != null && lastScene.SegmentList.Count > 0 && IsRecording)
            {
                this.LastEvent = lastScene.SegmentList[lastScene.SegmentList.Count - 1];
            }
            else
            {
                this.LastEvent = null;
            }
        }
        #endregion
        #region HighContrastMode

        /// <summary>
        /// Identify the current style
        /// </summary>
        public bool HighContrastMode
        {
            get
            {
                return StyleProvider.Style == Renmevik.Control.Presenter.Style.HighContrastStyle;
            }
        }

        /// <summary>
        /// Causes the tagging pages to toggle between normal and 
        /// high-contrast modes.
        /// </summary>
        public void ToggleHighContrastMode()
        {
            // Any style other than the default switches back to the default.
            if (StyleProvider.Style == Renmevik.Control.Presenter.Style.DefaultStyle)
            {
                StyleProvider.Style = Renmevik.Control.Presenter.Style.HighContrastStyle;
            }
            else
            {
                StyleProvider.Style = Renmevik.Control.Presenter.Style.DefaultStyle;
            }
            RaisePropertyChanged("HighContrastMode");
        }
        #endregion

        #region HighlightsPage
        /// <summary>
        /// Returns the number of segments in the last scene for the given keywords.
        /// </summary>
        /// <param name="kwl">The keywords to include</param>
        /// <returns>The segment count, or 0 when not recording</returns>
        public int GetSegmentCount(IKeywordListList kwl)
        {
            IPresenterItemScene currentScene = LastScene;
            // The count is taken only while recording with a non-empty last scene. Otherwise it is
            // zero.
            if (currentScene != null && currentScene.SegmentList.Count > 0 && IsRecording)
            {
                return StatsBuilder.GetSceneSegmentCount(currentScene, kwl);
            }
            else
            {
                return 0;
            }
        }
        #endregion
    }
}
