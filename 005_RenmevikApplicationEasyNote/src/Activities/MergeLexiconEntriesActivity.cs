/*
 * Copies lexicon entries from a panel the user picks into the current panel. The view model lists
 * every panel. ViewModelToView drops the current one, shows a hint when none remain, and runs
 * again when that list changes. A tap walks each lexicon of the picked panel and finds the target
 * lexicon of the same schema. It adds clones of entries not yet found there, then saves the target
 * once and leaves the merge mode.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Renmevik.Application.EasyNote.Adapters;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Application.EasyNote.Views;
using Renmevik.Common;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;
using Renmevik.ViewModel;

namespace Renmevik.Application.EasyNote.Activities
{
    /// <summary>
    /// Lists the other panels. The entries of the tapped panel's lexicons join the lexicons of the
    /// same schema in the panel of ApplicationController.TaggingTemplateParams, unless they are
    /// there already; the panel is saved and the screen closes.
    /// </summary>
    [Android.App.Activity(Theme = "@style/Theme.Easynote.DialogWhenLarge")]
    public class MergeLexiconEntriesActivity : ModuleActivity, IModule
    {
        TextView m_noPanels;
        ListView m_list;
        TaggingTemplateListerViewModel m_vm;
        /// <summary>
        /// This holds the panels as shown, in adapter order, so a click position indexes it
        /// directly.
        /// </summary>
        List<IPresenterItemTaggingTemplate> m_panels;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.merge_lexicon_entries_activity);
            m_view = FindViewById<RenmevikRelativeLayout>(Resource.Id.MergeLexiconEntriesView);
            m_noPanels = FindViewById<TextView>(Resource.Id.mergeLexicon_noPanels);
            m_noPanels.Text = EasyNoteBaseStrings.PickPanelNoPanels;
            m_list = FindViewById<ListView>(Resource.Id.mergeLexicon_panels);
            m_list.ItemClick += m_list_ItemClick;
            Title = EasyNoteBaseStrings.PickPanelToMergeTitle;
        }

        void m_list_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The target panel is read anew on every tap from the controller's parameters.
            IPresenterItemTaggingTemplate target = EasyNoteApp.Current.ApplicationController.TaggingTemplateParams.TaggingTemplate;
            foreach (Lexicon source in m_panels[e.Position].TaggingPanel.Lexicons)
            {
                Lexicon lexicon = target.TaggingPanel.GetLexicon(source.SchemaRef);
                // Source lexicons with no counterpart of that schema in the target, or whose
                // counterpart is read-only, are skipped.
                if (lexicon != null && !lexicon.IsReadOnly)
                {
                    foreach (LexiconEntry entry in source.Entries)
                    {
                        // Presence is checked against the target lexicon. Clones are added, so the
                        // two panels do not share an entry object.
                        if (lexicon.GetLexiconEntryIndex(entry) == -1)
                            lexicon.AddLexiconEntry(entry.Clone());
                    }
                }
            }
            ((IPresenterItemPersist)target).UpdateDB(PresenterItemPropertyEnum.LexiconChanged);
            m_moduleController.ApplicationViewModel.LeaveMergeLexiconEntriesModeCommand.Execute(null, m_view);
        }

        #region IModule

        public bool AutoDisposeViewModel { get { return true; } }

        public IMainViewModel CreateViewModel()
        {
            if (m_vm == null)
                m_vm = new TaggingTemplateListerViewModel(EasyNoteApp.Current.ApplicationController.ApplicationViewModel.PresenterContext, null, false, null, true);
            return m_vm;
        }

        public void DisposeViewModel()
        {
            if (m_vm != null)
            {
                m_vm.Dispose();
                m_vm = null;
            }
        }

        public void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change to the panel list triggers a rebuild. Other property changes are
            // ignored.
            if (BindableObject.IsProperty(sender, e, "PresenterItemTaggingTemplateList"))
                ViewModelToView();
        }

        public void ViewModelToView()
        {
            IPresenterItemTaggingTemplate target = EasyNoteApp.Current.ApplicationController.TaggingTemplateParams.TaggingTemplate;
            // Panels are compared by ContentReference, so the current panel is excluded even when
            // the list holds a different object for it.
            m_panels = m_vm.PresenterItemTaggingTemplateList.Where(panel => panel.ContentReference != target.ContentReference).ToList();
            m_noPanels.Visibility = m_panels.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
            m_list.Adapter = PresenterItemAdapter.CreateAdapter(this, m_panels.Cast<IPresenterItem>(), null,
                                                                Resource.Layout.list_template_card, Renmevik.MonoX.ScreenLayout.IsSmallOrNormal(Resources));
        }

        #endregion
    }
}
