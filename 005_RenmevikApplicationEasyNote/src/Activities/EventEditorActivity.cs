/*
 * Edits an event held by the application controller through an EventEditorViewModel that
 * CreateViewModel makes lazily. ViewModelToView fills both text fields from it. Commit copies them
 * back, lets the view model save and runs LeaveEventEditorModeCommand on the root view. No check
 * is made here, so empty text is passed on as it is.
 */
using System;
using System.ComponentModel;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.App;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Application.EasyNote.Views;
using Renmevik.ViewModel;

namespace Renmevik.Application.EasyNote.Activities
{
    /// <summary>
    /// Edits the name and the description of the event ApplicationController.Segment; saving writes
    /// them and leaves the editor.
    /// </summary>
    [Android.App.Activity(Theme = "@style/Theme.Easynote.DialogWhenLarge")]
    public class EventEditorActivity : ModuleActivity, IModule
    {
        EditText m_name;
        EditText m_description;
        /// <summary>
        /// Null outside the span between CreateViewModel and DisposeViewModel; commit and
        /// ViewModelToView both read it.
        /// </summary>
        EventEditorViewModel m_vm;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.event_editor_activity);
            m_view = FindViewById<RenmevikRelativeLayout>(Resource.Id.eventEditorRoot);
            FindViewById<TextView>(Resource.Id.eventEditor_nameLabel).Text = EasyNoteBaseStrings.SegmentNameLabel;
            FindViewById<TextView>(Resource.Id.eventEditor_descriptionLabel).Text = EasyNoteBaseStrings.SegmentDescriptionLabel;
            m_name = FindViewById<EditText>(Resource.Id.eventEditor_name);
            m_description = FindViewById<EditText>(Resource.Id.eventEditor_description);
            Button commit = FindViewById<Button>(Resource.Id.eventEditor_commit);
            commit.Text = EasyNoteBaseStrings.SegmentEditor_Commit;
            commit.Click += commit_Click;

            Title = EasyNoteBaseStrings.SegmentEditorTitle;
        }

        void commit_Click(object sender, EventArgs e)
        {
            // Both texts are copied before Commit so that it saves what is shown. The editor
            // leaves only after the save.
            m_vm.Name = m_name.Text;
            m_vm.Description = m_description.Text;
            m_vm.Commit();
            m_moduleController.ApplicationViewModel.LeaveEventEditorModeCommand.Execute(null, m_view);
        }

        #region IModule

        public bool AutoDisposeViewModel { get { return true; } }

        public IMainViewModel CreateViewModel()
        {
            if (m_vm == null)
                m_vm = new EventEditorViewModel { Segment = EasyNoteApp.Current.ApplicationController.Segment };
            return m_vm;
        }

        public void DisposeViewModel()
        {
            if (m_vm != null)
            {
                // Clearing the field lets the next CreateViewModel build a fresh view model.
                m_vm.Dispose();
                m_vm = null;
            }
        }

        public void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        public void ViewModelToView()
        {
            m_name.Text = m_vm.Name;
            m_description.Text = m_vm.Description;
        }

        #endregion
    }
}
