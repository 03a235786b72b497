/*
 * Hosts the tagging panel and its last-event view and keeps them in step with a TaggingViewModel.
 * Assigning the view model subscribes to its property changes and segment events. Property changes
 * refresh the panel's enabled state, keyword highlights, animated button and permanent buttons,
 * while segment events and button taps play short SoundPool sounds. The click handler depends on
 * the recording state: while recording, a tap applies the button's behavior and a long press edits
 * it; otherwise every press edits. Views and sounds live from OnCreateView to OnDestroyView, and
 * OnResume binds the view model to the views again.
 */
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Model.Tagging;
using Renmevik.Application.EasyNote.Views;
using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Common;
using System;
using System.ComponentModel;
using System.Collections.Generic;

// Alias to be able to use both Java.Lang.Thread and System.Threading.Thread.
using JThread = Java.Lang.Thread;
using Renmevik.Model.Presenter;
using Renmevik.Application.EasyNote.Activities;
using Renmevik.ViewModel;
using Renmevik.Library;

namespace Renmevik.Application.EasyNote.Fragments
{
    /// <summary>
    /// Tagging mode fragment.
    /// </summary>
    class TaggingPanelFragment : Fragment, IStatsProvider
    {
        SoundPool m_soundPool = null;
        /// <summary>
        /// Maps a sound key to a SoundPool sample ID: keys 0 to 7 are the event sounds, and the
        /// favorite and delete sounds are keyed by their own raw resource IDs.
        /// </summary>
        Dictionary<int, int> m_soundMap = null;

        void InitSounds(Context context)
        {
            // Samples load once per pool; OnDestroyView disposes and nulls the pool, so the next
            // OnCreateView loads them again.
            if (m_soundPool == null)
            {
                //Create instance of SoundPool class.
                //Parameter 1 - it describes the maximum number of simultaneous streams.
                //Parameter 2 - is an audio stream type. 
                //Parameter 3 - indicates the sample-rate converter. Currently has no effect. Use 0 as the default value. 
                m_soundPool = new SoundPool(2, Stream.Music, 100);
                m_soundMap = new Dictionary<int, int>();
                //Get loaded sound ID. The sound always loaded by default.
                m_soundMap.Add(0, m_soundPool.Load(context, EasyNote.Resource.Raw.event0, 1));
                m_soundMap.Add(1, m_soundPool.Load(context, EasyNote.Resource.Raw.event1, 1));
                m_soundMap.Add(2, m_soundPool.Load(context, EasyNote.Resource.Raw.event2, 1));
                m_soundMap.Add(3, m_soundPool.Load(context, EasyNote.Resource.Raw.event3, 1));
                m_soundMap.Add(4, m_soundPool.Load(context, EasyNote.Resource.Raw.event4, 1));
                m_soundMap.Add(5, m_soundPool.Load(context, EasyNote.Resource.Raw.event5, 1));
                m_soundMap.Add(6, m_soundPool.Load(context, EasyNote.Resource.Raw.event6, 1));
                m_soundMap.Add(7, m_soundPool.Load(context, EasyNote.Resource.Raw.event7, 1));
                // Dictionary.Add throws on a duplicate key, so these resource IDs must differ from
                // the keys 0 to 7 and from each other.
                m_soundMap.Add(EasyNote.Resource.Raw.addFavorite, m_soundPool.Load(context, EasyNote.Resource.Raw.addFavorite, 1));
                m_soundMap.Add(EasyNote.Resource.Raw.removeFavorite, m_soundPool.Load(context, EasyNote.Resource.Raw.removeFavorite, 1));
                m_soundMap.Add(EasyNote.Resource.Raw.deleteTag, m_soundPool.Load(context, EasyNote.Resource.Raw.deleteTag, 1));
            }
        }

        void PlaySound(int id)
        {
            // Does nothing before InitSounds or after OnDestroyView, and ignores keys that have no
            // entry in the map.
            if (m_soundPool != null)
            {
                if (m_soundMap.TryGetValue(id, out int loadedId))
                {
                    // Plays at full left and right volume, with priority 1, no loop, and rate 2,
                    // the fastest rate SoundPool accepts.
                    m_soundPool.Play(loadedId, 1, 1, 1, 0, 2);
                }
            }
        }

        /// <summary>
        /// Supplies the application view model whose command EditButton executes, so it must be set
        /// before any button is edited.
        /// </summary>
        public ModuleController ModuleController
        {
            get;
            set;
        }

        /// <summary>
        /// Copied to the panel view in OnCreateView, so setting it afterwards does not reach a view
        /// that already exists.
        /// </summary>
        public int PanelIndex
        {
            get;
            set;
        }

        private TaggingViewModel m_vm = null;
        public TaggingViewModel TaggingViewModel
        {
            get
            {
                return m_vm;
            }
            set
            {
                // The old view model is detached from the views and its events before the new one
                // is attached, so a replaced model no longer triggers sounds or refreshes.
                if (m_vm != null)
                {
                    if (m_taggingPanelView != null)
                    {
                        m_taggingPanelView.KeywordBuilder = null;
                        m_taggingPanelView.TaggingPanelViewModelBase = null;
                        m_taggingPanelView.StatsProvider = null;
                    }

                    m_vm.PropertyChanged -= m_vm_PropertyChanged;
                    m_vm.SegmentDeleted -= m_vm_SegmentDeleted;
                    m_vm.SegmentMarkedAsFavorite -= m_vm_SegmentMarkedAsFavorite;
                }
                // Assigning null leaves the fragment unsubscribed and UpdateIsRecording then
                // disables the panel.
                m_vm = value;
                if (m_vm != null)
                {
                    // If the panel view does not exist yet, only the events are hooked here, and
                    // OnResume binds the views later.
                    if (m_taggingPanelView != null)
                    {
                        m_taggingPanelView.KeywordBuilder = m_vm;
                        m_taggingPanelView.TaggingPanelViewModelBase = m_vm.TaggingPanelViewModel;
                        m_taggingPanelView.StatsProvider = this;
                    }
                    m_vm.PropertyChanged += m_vm_PropertyChanged;
                    m_vm.SegmentDeleted += m_vm_SegmentDeleted;
                    m_vm.SegmentMarkedAsFavorite += m_vm_SegmentMarkedAsFavorite;
                }

                UpdateIsRecording();
            }
        }

        private void m_vm_SegmentMarkedAsFavorite(object sender, DocumentViewModel.ReadOnlyEventArgs<bool> e)
        {
            // The parameter is the event's new favourite state.
            PlaySound(e.Parameter ? EasyNote.Resource.Raw.addFavorite : EasyNote.Resource.Raw.removeFavorite);
        }

        private void m_vm_SegmentDeleted(object sender, EventArgs e)
        {
            PlaySound(EasyNote.Resource.Raw.deleteTag);
        }

        
        /// <summary>
        /// The names are checked in this order and only one branch runs per notification; any other
        /// property name is ignored.
        /// </summary>
        private void m_vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (BindableObject.IsProperty(sender, e, "IsRecording"))
            {
                UpdateIsRecording();
            }
            else if (BindableObject.IsProperty(sender, e, "VariableEventButton"))
            {
                UpdateVariableEventButton();
            }
            else if (BindableObject.IsProperty(sender, e, "LastEvent"))
            {
                UpdateLastEvent();
            }
            else if (BindableObject.IsProperty(sender, e, "PermanentButtons"))
            {
                UpdatePermanentButtons();
            }
        }

        void UpdateVariableEventButton()
        {
            if (m_taggingPanelView != null && m_vm != null)
            {
                m_taggingPanelView.AnimateButton(m_vm.VariableEventButton);
            }
        }

        void ApplyBehavior(TaggingButton button)
        {
            // Only reached through the recording click handler, which is installed only while m_vm
            // is set and recording, so m_vm is not null here.
            this.m_vm.ApplyBehavior(button, DateTimeOffset.UtcNow);
            // The button's ColorTag string is parsed to the enum and its integer value is used as
            // the sound key. A tag whose value has no entry in the sound map, or that fails to
            // parse, plays nothing.
            if (Enum.TryParse(button.ColorTag, out ColorTag colorTag))
            {
                PlaySound((int)colorTag);
            }
        }
        
        void EditButton(TaggingButton button)
        {
            if (this.m_vm != null && this.m_vm.TaggingTemplate != null)
            {
                // The lexicon is looked up by the button's SchemaRef; if none is found, the press
                // does nothing.
                Lexicon lexicon = this.m_vm.TaggingTemplate.TaggingPanel.GetLexicon(button.SchemaRef);
                if (lexicon != null)
                {
                    LexiconEntryModeCommandArgs args = new LexiconEntryModeCommandArgs();
                    args.Params.TaggingTemplate = this.m_vm.TaggingTemplate;
                    args.Params.Lexicon = lexicon;
                    args.Params.Tool = button;
                    args.Params.IsNew = false;
                    args.Params.DocumentKeywords = m_vm.Document.KeywordList;
                    // The command receives the filled arguments together with the fragment's root
                    // layout.
                    ModuleController.ApplicationViewModel.EnterLexiconEntryPickerModeCommand.Execute(args, m_view);
                }
            }
        }

        void UpdateIsRecording()
        {
            // A missing view model counts as not recording, which disables the panel.
            bool recording = m_vm != null && m_vm.IsRecording;
            if (m_taggingPanelView != null)
            {
                m_taggingPanelView.EnablePanel(recording);
                // Each call replaces the previous ButtonClicked handler instead of adding one, so
                // repeated updates never stack handlers.
                if (recording)
                {
                    // normal mode -> buttons apply behavior, long press opens a lexicon entry editor
                    m_taggingPanelView.ButtonClicked = (button, longClick) => 
                    { 
                        if (longClick) 
                            EditButton(button); 
                        else
                            ApplyBehavior(button); 
                    };
                }
                else
                {
                    // disabled timer -> every button opens a lexicon entry editor
                    m_taggingPanelView.ButtonClicked = (button, longClick) => EditButton(button);
                }
            }
        }

        RenmevikLinearLayout m_view;
        TaggingPanelView m_taggingPanelView;
        LastEventView m_lastEventView;
        /// <summary>
        /// Inflate the fragment layout.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View result = inflater.Inflate(EasyNote.Resource.Layout.tagging_panel_fragment_layout, container, false);
            // m_view is later passed to the lexicon editor command by EditButton.
            m_view = result.FindViewById<RenmevikLinearLayout>(EasyNote.Resource.Id.taggingPanelFragmentRoot);
            m_taggingPanelView = result.FindViewById<TaggingPanelView>(EasyNote.Resource.Id.panelView);
            m_taggingPanelView.IsEditing = false;
            m_taggingPanelView.PanelIndex = this.PanelIndex;
            m_lastEventView = result.FindViewById<LastEventView>(EasyNote.Resource.Id.lastEventView);

            // Sounds follow the view's lifetime, and the Activity is the context for loading the
            // raw resources.
            InitSounds(this.Activity);

            return result;
        }
        public override void OnDestroyView()
        {
            if (m_soundPool != null)
            {
                m_soundPool.Dispose();
                m_soundPool = null;
            }
            m_soundMap.Clear();
            m_soundMap = null;

            // Detaching the view model from the child views ends their bindings; the views from a
            // later OnCreateView are bound again in OnResume.
            if (m_lastEventView != null)
            {
                m_lastEventView.TaggingViewModel = null;
                m_lastEventView = null;
            }
            if (m_taggingPanelView != null)
            {
                m_taggingPanelView.TaggingPanelViewModelBase = null;
                m_taggingPanelView.StatsProvider = null;
                m_taggingPanelView = null;
            }
            base.OnDestroyView();
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnResume()
        {
            base.OnResume();

            // The views are used without a null check, since OnResume follows OnCreateView. This
            // is where a view model assigned before the view existed gets wired to the views.
            if (m_vm != null)
            {
                m_taggingPanelView.KeywordBuilder = m_vm;
                m_taggingPanelView.TaggingPanelViewModelBase = m_vm.TaggingPanelViewModel;
                m_taggingPanelView.StatsProvider = this;
                m_lastEventView.TaggingViewModel = m_vm;
            }

            // Brings the enabled state, click handler, highlights and animated button up to date
            // with anything that changed while paused.
            UpdateIsRecording();
            UpdateLastEvent();
            UpdateVariableEventButton();
        }

        void UpdateLastEvent()
        {
            if (m_taggingPanelView != null && m_vm != null)
            {
                // The stats are refreshed before the keywords of the newest event are highlighted.
                m_taggingPanelView.UpdateStats();
                m_taggingPanelView.HighlightKeywords(m_vm.LastEvent);
            }
        }

        void UpdatePermanentButtons()
        {
            // Every link in the chain is checked, so a panel view model without a Panel is
            // skipped.
            if (m_taggingPanelView != null && m_vm != null && m_vm.TaggingPanelViewModel != null && m_vm.TaggingPanelViewModel.Panel != null)
            {
                m_taggingPanelView.HighlightButtons(m_vm.TaggingPanelViewModel.Panel.PermanentButtons);
            }
        }

        /// <summary>
        /// Refresh the tagging panel view.
        /// </summary>
        public void RefreshPanel()
        {
            if (m_taggingPanelView != null)
            {
                m_taggingPanelView.RefreshPanel();
            }
        }


        #region IStatsProvider Members

        /// <summary>
        /// Called back by the panel view as its IStatsProvider, and requires a view model to be
        /// set.
        /// </summary>
        public int GetSegmentCount(IKeywordListList kwl)
        {
            return m_vm.GetSegmentCount(kwl);
        }

        #endregion
    }
}
