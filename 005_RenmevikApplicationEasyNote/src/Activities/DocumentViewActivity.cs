/*
 * Shows a notebook from the application controller's TaggingInitParams through a SummaryViewModel
 * that is bound on each resume and torn down on pause. The two tab fragments are made once with
 * the activity. They are handed the module controller and the view model when the view model is
 * created, and selecting a tab swaps them into one container. Scene buttons, the edit and export
 * menu items and a storage permission result all turn into commands on the application view model.
 * When the controller reports that a tagging session was asked for and this is the first visit,
 * resuming goes straight on to the tagger.
 */
using System;
using System.ComponentModel;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Application.EasyNote.Fragments;
using Renmevik.Application.EasyNote.Views;
using Renmevik.ViewModel;

using FragmentTransaction = AndroidX.Fragment.App.FragmentTransaction;

namespace Renmevik.Application.EasyNote.Activities
{
    /// <summary>
    /// A notebook (ApplicationController.TaggingInitParams): its summary and its event list on two
    /// action-bar tabs, with buttons to resume the last scene or start a new one, and the edit and
    /// export menu items.
    /// </summary>
    [Android.App.Activity(Label = "@string/ApplicationName")]
    public class DocumentViewActivity : AppCompatActivity, IModule, IAttachFileActivity, ActionBar.ITabListener
    {
        ModuleController m_moduleController;
        RenmevikRelativeLayout m_view;
        Button m_resumeScene;
        Button m_newScene;
        SummaryViewModel m_vm;
        /// <summary>
        /// Kept for the activity's life, so tab switches reuse the same fragment objects and
        /// whatever view models they were handed.
        /// </summary>
        DocumentSummaryFragment m_summaryFragment = new DocumentSummaryFragment();
        NotebookViewFragment m_notebookFragment = new NotebookViewFragment();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.document_view_activity);
            m_view = FindViewById<RenmevikRelativeLayout>(Resource.Id.documentViewRoot);
            m_resumeScene = FindViewById<Button>(Resource.Id.documentView_resumeScene);
            // Resume keeps the last scene and new starts another; both go through EnterTaggerMode.
            m_resumeScene.Click += (sender, e) => EnterTaggerMode(false);
            m_newScene = FindViewById<Button>(Resource.Id.documentView_newScene);
            m_newScene.Click += (sender, e) => EnterTaggerMode(true);

            // The order tabs are added in fixes the positions OnTabSelected reads: 0 is the
            // summary and 1 is the notebook.
            SupportActionBar.NavigationMode = AndroidX.AppCompat.App.ActionBar.NavigationModeTabs;
            SupportActionBar.AddTab(SupportActionBar.NewTab().SetText(EasyNoteBaseStrings.DocumentViewSummaryTab).SetTabListener(this));
            SupportActionBar.AddTab(SupportActionBar.NewTab().SetText(EasyNoteBaseStrings.DocumentViewNotebookTab).SetTabListener(this));
        }

        protected override void OnResume()
        {
            // The view model is made before the fragments resume, so they show its document.
            m_moduleController = new ModuleController(this, m_view.CommandBindings);
            m_moduleController.ApplicationViewModel = EasyNoteApp.Current.ApplicationController.ApplicationViewModel;
            m_moduleController.CreateViewModelBinding();
            m_moduleController.ActivateViewModelBinding();

            base.OnResume();

            // A notebook opened to start a tagging session goes on to the tagger once; back here,
            // resuming continues the last scene.
            var controller = EasyNoteApp.Current.ApplicationController;
            if (controller.InitTaggingSession && controller.FirstTimeHere)
                EnterTaggerMode(controller.TaggingInitParams.NewScene);
            else
                controller.ResetNewScene();
        }

        protected override void OnPause()
        {
            base.OnPause();

            // Null-checked so that a pause with no controller set does nothing.
            if (m_moduleController != null)
            {
                m_moduleController.DestroyViewModelBinding();
                m_moduleController = null;
            }
        }

        public override void OnBackPressed()
        {
            // Back runs the leave command instead of finishing the activity directly.
            m_moduleController.ApplicationViewModel.LeaveDocumentModeCommand.Execute(null, m_view);
        }

        void EnterTaggerMode(bool newScene)
        {
            // The flag is written into the shared params object itself, so anything reading the
            // controller's TaggingInitParams afterwards also sees the chosen scene mode.
            TaggingInitParams taggingInitParams = EasyNoteApp.Current.ApplicationController.TaggingInitParams;
            taggingInitParams.NewScene = newScene;
            m_moduleController.ApplicationViewModel.EnterTaggerModeCommand.Execute(new EnterTaggerModeArgs { TaggingInitParams = taggingInitParams }, m_view);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            menu.Add(0, Resource.Id.menu_edit, 0, EasyNoteBaseStrings.MenuItemEdit);
            // Export is always added but shown only when the configuration allows it, so its item
            // id exists either way.
            menu.Add(0, Resource.Id.menu_item_share, 0, EasyNoteBaseStrings.ExportMenu)
                .SetVisible(EasyNoteApp.Current.ApplicationController.ApplicationViewModel.ApplicationConfiguration.AllowExport);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Until the view model and its document exist, every item is refused, including items
            // the base class would handle.
            if (m_vm == null || m_vm.Document == null)
                return false;
            if (item.ItemId == Resource.Id.menu_edit)
                m_moduleController.ApplicationViewModel.EnterDocumentEditModeCommand.Execute(m_vm.Document.ContentReference, m_view);
            else if (item.ItemId == Resource.Id.menu_item_share)
                m_moduleController.ApplicationViewModel.EnterSharingModeCommand.Execute(m_vm.Document, m_view);
            else
                return base.OnOptionsItemSelected(item);
            return true;
        }

        #region Tabs

        public void OnTabSelected(ActionBar.Tab tab, FragmentTransaction ft)
        {
            // Position 0 gives the summary; any other position gives the notebook fragment.
            ft.Replace(Resource.Id.documentView_content, tab.Position == 0 ? (AndroidX.Fragment.App.Fragment)m_summaryFragment : m_notebookFragment, null);
        }

        // The replace made for the selected tab takes the other tab's fragment away.
        public void OnTabUnselected(ActionBar.Tab tab, FragmentTransaction ft)
        {
        }

        public void OnTabReselected(ActionBar.Tab tab, FragmentTransaction ft)
        {
        }

        #endregion

        #region IAttachFileActivity

        /// <summary>
        /// Asks for the permission when it is missing; the export is made again once it is granted.
        /// </summary>
        public bool WriteExternalStoragePermissionIsGranted()
        {
            if (ContextCompat.CheckSelfPermission(this, "android.permission.WRITE_EXTERNAL_STORAGE") == Permission.Granted)
                return true;
            // Request code 100 ties this request to the check in OnRequestPermissionsResult.
            RequestPermissions(new[] { "android.permission.WRITE_EXTERNAL_STORAGE" }, 100);
            return false;
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            // The export is rerun only for this request code, with a granted first result and a
            // live controller.
            if (requestCode == 100 && grantResults.Length > 0 && grantResults[0] == Permission.Granted && m_moduleController != null)
                m_moduleController.ApplicationViewModel.EnterSharingModeCommand.Execute(m_vm.Document, m_view);
        }

        #endregion

        #region IModule

        public bool AutoDisposeViewModel { get { return true; } }

        public IMainViewModel CreateViewModel()
        {
            if (m_vm == null)
            {
                var controller = EasyNoteApp.Current.ApplicationController;
                // The same instance goes to both fragments, and the notebook fragment also gets
                // its event list view model.
                m_vm = SummaryViewModel.CreateSummaryViewModel(controller.TaggingInitParams, controller.ApplicationViewModel.PresenterContext);
                m_summaryFragment.ModuleController = m_moduleController;
                m_summaryFragment.SummaryViewModel = m_vm;
                m_notebookFragment.ModuleController = m_moduleController;
                m_notebookFragment.DocumentViewModel = m_vm;
                m_notebookFragment.EventListViewModel = m_vm.EventListViewModel;
            }
            return m_vm;
        }

        public void DisposeViewModel()
        {
            if (m_vm != null)
            {
                // Fragment references are cleared before disposing, so neither fragment keeps a
                // disposed view model.
                m_summaryFragment.SummaryViewModel = null;
                m_notebookFragment.DocumentViewModel = null;
                m_notebookFragment.EventListViewModel = null;
                m_vm.Dispose();
                m_vm = null;
            }
        }

        public void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any property change refreshes the whole view.
            ViewModelToView();
        }

        public void ViewModelToView()
        {
            Title = m_vm.DocumentNameForDisplay;
            m_resumeScene.Text = m_vm.ResumeSceneButtonLabelForDisplay;
            // Resume shows only when a last scene exists; new scene follows the AllowStartNewScene
            // setting.
            m_resumeScene.Visibility = m_vm.LastScene != null ? ViewStates.Visible : ViewStates.Gone;
            m_newScene.Text = m_vm.NewSceneButtonLabelForDisplay;
            m_newScene.Visibility = m_moduleController.ApplicationViewModel.ApplicationConfiguration.AllowStartNewScene ? ViewStates.Visible : ViewStates.Gone;
        }

        #endregion
    }
}
