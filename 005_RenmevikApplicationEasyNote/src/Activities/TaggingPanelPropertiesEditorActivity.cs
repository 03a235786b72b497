/*
 * Shows a form with a name field, a scene name field and a Done button. CreateViewModel builds the
 * view model on first call, and ViewModelToView copies its values into the fields whenever it
 * reports a new TaggingTemplate. Done copies the field text back, shows each validator's
 * violations under its field, and leaves the editing mode only when the view model can commit.
 */
using System;
using System.ComponentModel;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.App;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Application.EasyNote.Views;
using Renmevik.Common;
using Renmevik.ViewModel;

namespace Renmevik.Application.EasyNote.Activities
{
    /// <summary>
    /// Edits the name and the default scene name of the panel of ApplicationController.TemplateRef.
    /// A blank value is refused with its message; the view model writes the values when the screen
    /// is left.
    /// </summary>
    [Android.App.Activity(Theme = "@style/Theme.Easynote.DialogWhenLarge")]
    public class TaggingPanelPropertiesEditorActivity : ModuleActivity, IModule
    {
        EditText m_name;
        EditText m_sceneName;
        /// <summary>
        /// Built by the first CreateViewModel call and reused after that; null before that call and
        /// again after DisposeViewModel.
        /// </summary>
        TaggingEditorViewModel m_vm;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.tagging_panel_properties_editor_activity);
            // The root layout is kept so the leave command in commit_Click can run with it as its
            // target.
            m_view = FindViewById<RenmevikRelativeLayout>(Resource.Id.PanelPropertiesEditorView);
            FindViewById<TextView>(Resource.Id.panelProperties_nameLabel).Text = EasyNoteBaseStrings.PanelPropertiesEditorPanelName;
            FindViewById<TextView>(Resource.Id.panelProperties_sceneNameLabel).Text = EasyNoteBaseStrings.PanelPropertiesEditorSceneName;
            m_name = FindViewById<EditText>(Resource.Id.panelProperties_name);
            m_sceneName = FindViewById<EditText>(Resource.Id.panelProperties_sceneName);
            Button commit = FindViewById<Button>(Resource.Id.panelProperties_commit);
            commit.Text = EasyNoteBaseStrings.Done;
            commit.Click += commit_Click;

            Title = EasyNoteBaseStrings.PanelEditorPropertiesTitle;
        }

        void commit_Click(object sender, EventArgs e)
        {
            // The field text is copied into the view model first, so the validators read below see
            // what was just typed.
            m_vm.Name = m_name.Text;
            m_vm.SceneDefaultName = m_sceneName.Text;
            // A null message clears an error left from an earlier press; two violations "A" and
            // "B" show as "A B".
            m_name.SetError(m_vm.NameValidator.IsValid ? null : string.Join(" ", m_vm.NameValidator.Violations), null);
            m_sceneName.SetError(m_vm.SceneNameValidator.IsValid ? null : string.Join(" ", m_vm.SceneNameValidator.Violations), null);

            // When CanCommit is false the screen stays open with the errors shown; otherwise the
            // leave command runs against the root view.
            if (m_vm.CanCommit)
                m_moduleController.ApplicationViewModel.LeaveTaggingPanelEditModeCommand.Execute(null, m_view);
        }

        #region IModule

        /// <summary>
        /// Unlike the panel editor screen, which returns false to keep its view model, this screen
        /// returns true.
        /// </summary>
        public bool AutoDisposeViewModel { get { return true; } }

        public IMainViewModel CreateViewModel()
        {
            if (m_vm == null)
            {
                var controller = EasyNoteApp.Current.ApplicationController;
                // The view model is built on whatever template ApplicationController.TemplateRef
                // holds when this runs.
                m_vm = new TaggingEditorViewModel(controller.TemplateRef, controller.ApplicationViewModel.PresenterContext);
            }
            return m_vm;
        }

        public void DisposeViewModel()
        {
            // A second call does nothing, because the first one sets m_vm to null.
            if (m_vm != null)
            {
                m_vm.Dispose();
                m_vm = null;
            }
        }

        /// <summary>
        /// The panel may load after the screen shows; its values are shown once it is there.
        /// </summary>
        public void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (BindableObject.IsProperty(sender, e, "TaggingTemplate"))
                ViewModelToView();
        }

        /// <summary>
        /// Overwrites anything already typed in the fields with the view model's current values.
        /// </summary>
        public void ViewModelToView()
        {
            m_name.Text = m_vm.Name;
            m_sceneName.Text = m_vm.SceneDefaultName;
        }

        #endregion
    }
}
