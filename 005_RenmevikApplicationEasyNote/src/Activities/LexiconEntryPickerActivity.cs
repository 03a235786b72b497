/*
 * Lists the entries of one lexicon, then either assigns the tapped entry or opens it for editing.
 * CreateViewModel builds a LexiconEntryListerViewModel from whatever Params returns, which
 * subclasses override, and subscribes to its assigned event. ViewModelToView gets its list from
 * CreateAdapter, which also fills m_rows so that a tapped position maps back to an entry. Adding
 * or editing enters the entry editor mode with a fresh argument set, while an assignment leaves
 * the picker mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Renmevik.Application.EasyNote.Adapters;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Views;
using Renmevik.Model.Tagging;
using Renmevik.ViewModel;

namespace Renmevik.Application.EasyNote.Activities
{
    /// <summary>
    /// Lists the entries of the lexicon of ApplicationController.LexiconEntryPickerModeParams. With a
    /// tool, the tapped entry becomes the tool's value; without one the lexicon is managed and the
    /// tapped entry opens in the entry editor. The player and team pickers read their own slots.
    /// </summary>
    [Android.App.Activity(Theme = "@style/Theme.Easynote.DialogWhenLarge")]
    public class LexiconEntryPickerActivity : ModuleActivity, IModule
    {
        Button m_add;
        ListView m_list;
        /// <summary>
        /// This is protected so that a subclass's CreateAdapter can query the view model.
        /// </summary>
        protected LexiconEntryListerViewModel m_vm;
        // The entry of each row; null for a group header.
        protected List<LexiconEntry> m_rows;

        /// <summary>
        /// Subclasses return their own parameter slot. It is read only when the view model is first
        /// made.
        /// </summary>
        protected virtual LexiconEntryModeParams Params
        {
            get { return EasyNoteApp.Current.ApplicationController.LexiconEntryPickerModeParams; }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.lexiconentry_picker_activity);
            m_view = FindViewById<RenmevikRelativeLayout>(Resource.Id.LexiconEntryPickerView);
            m_add = FindViewById<Button>(Resource.Id.lexiconEntryPicker_add);
            // The add button opens the editor with a new tool and a new entry, flagged as new.
            m_add.Click += (sender, e) => EditEntry(m_vm.CreateNewTool(), m_vm.CreateNewLexiconEntry(), true);
            m_list = FindViewById<ListView>(Resource.Id.lexiconEntryPicker_list);
            m_list.ItemClick += m_list_ItemClick;
        }

        void m_list_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // m_rows must line up with the adapter's rows. A null slot is a header, and a tap on
            // it is ignored.
            LexiconEntry entry = m_rows[e.Position];
            if (entry == null)
                return;

            if (m_vm.IsManagingLexicon)
                EditEntry(m_vm.CreateToolForEditing(entry), entry.Clone(), false);
            else
                m_vm.Assign(entry);
        }

        void EditEntry(ITaggingTool tool, LexiconEntry entry, bool isNew)
        {
            // A new argument object is built on each call. IsNew is what makes the entry editor
            // hide its delete button.
            var args = new LexiconEntryModeCommandArgs();
            args.Params.TaggingTemplate = m_vm.TaggingTemplate;
            args.Params.Tool = tool;
            args.Params.Lexicon = m_vm.Lexicon;
            args.Params.LexiconEntry = entry;
            args.Params.IsNew = isNew;
            m_moduleController.ApplicationViewModel.EnterNewLexiconEntryModeCommand.Execute(args, m_view);
        }

        void m_vm_LexiconEntryAssigned(object sender, EventArgs e)
        {
            m_moduleController.ApplicationViewModel.LeaveLexiconEntryPickerModeCommand.Execute(new LeaveLexiconEntryPickerModeCommandArgs(), m_view);
        }

        /// <summary>
        /// One row per entry, the tool's value marked.
        /// </summary>
        protected virtual IListAdapter CreateAdapter(List<LexiconEntry> entries, int selection)
        {
            // m_rows is the same list the adapter shows, so row positions and entry indexes
            // coincide.
            m_rows = entries;
            return new LexiconEntryAdapter(this, entries, selection);
        }

        #region IModule

        public bool AutoDisposeViewModel { get { return true; } }

        public IMainViewModel CreateViewModel()
        {
            if (m_vm == null)
            {
                LexiconEntryModeParams p = Params;
                m_vm = new LexiconEntryListerViewModel(p.TaggingTemplate, p.ParentTool, p.Tool, p.Lexicon, p.LexiconEntry, p.DocumentKeywords);
                // This is unsubscribed in DisposeViewModel before disposal, so the handler does
                // not outlive the view model.
                m_vm.LexiconEntryAssigned += m_vm_LexiconEntryAssigned;
            }
            return m_vm;
        }

        public void DisposeViewModel()
        {
            if (m_vm != null)
            {
                m_vm.LexiconEntryAssigned -= m_vm_LexiconEntryAssigned;
                m_vm.Dispose();
                m_vm = null;
            }
        }

        public void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs on every resume, so an entry added or changed in the editor shows on return.
        /// </summary>
        public void ViewModelToView()
        {
            Title = m_vm.LabelForDisplay;
            m_add.Text = m_vm.AddButtonLabelForDisplay;
            m_add.Visibility = m_vm.CanAddLexiconEntry ? ViewStates.Visible : ViewStates.Gone;
            List<LexiconEntry> entries = m_vm.Entries;
            // The selection is an index into entries. A subclass's CreateAdapter may map it to a
            // different row.
            m_list.Adapter = CreateAdapter(entries, m_vm.GetTaggingToolEntryIndex(entries));
        }

        #endregion
    }
}
