/*
 * Runs the main screen, where a left menu switches between a notebooks grid and a panels fragment.
 * OnCreate finds the views and wires the click handlers. OnResume binds the application's commands
 * to the root view and rebuilds the notebook list, and OnPause unbinds them, so m_moduleController
 * is only set between those two calls. Notebook cards sit one place after their index in
 * m_notebooks, behind the creation card at position 0, and each grid handler subtracts one to
 * reach the list. A long press keeps the chosen notebook in m_selectedNotebook for the contextual
 * action mode, which clears it when the mode ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using Renmevik.Application.EasyNote.Adapters;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Application.EasyNote.Views;
using Renmevik.Library.Base;
using Renmevik.Model.LocalPresenter;
using Renmevik.Model.Presenter;
using ActionMode = AndroidX.AppCompat.View.ActionMode;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace Renmevik.Application.EasyNote.Activities
{
    /// <summary>
    /// The main screen: the left menu (the user, Notebooks, Panels, Settings) beside the page it
    /// opens. The notebooks page starts with the card that creates a notebook; a long press on a
    /// notebook opens its contextual actions (edit, share, delete).
    /// </summary>
    [Activity(Label = "@string/ApplicationName")]
    public class OrganizerActivity : AppCompatActivity, IAttachFileActivity, ActionMode.ICallback
    {
        RenmevikRelativeLayout m_view;
        ListView m_leftMenu;
        GridView m_notebooksGrid;
        ModuleController m_moduleController;
        TemplateViewFragment m_panelsFragment;
        /// <summary>
        /// Notebooks in grid order without the creation card: grid position p shows m_notebooks[p -
        /// 1].
        /// </summary>
        List<IPresenterItemMatch> m_notebooks;
        /// <summary>
        /// The notebook under the contextual action mode; it is set on a long press and reset to
        /// null when the mode is destroyed.
        /// </summary>
        IPresenterItemMatch m_selectedNotebook;

        /// <summary>
        /// Read on each use rather than stored, so it follows the application's current controller.
        /// </summary>
        ApplicationController Controller { get { return EasyNoteApp.Current.ApplicationController; } }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.organizer_activity);
            m_view = FindViewById<RenmevikRelativeLayout>(Resource.Id.organizerRoot);
            m_leftMenu = FindViewById<ListView>(Resource.Id.organizer_leftMenu);
            DisplayUsername();
            m_leftMenu.ItemClick += m_leftMenu_ItemClick;

            m_notebooksGrid = FindViewById<GridView>(Resource.Id.organizer_notebooksGrid);
            m_notebooksGrid.ItemClick += m_notebooksGrid_ItemClick;
            m_notebooksGrid.ItemLongClick += m_notebooksGrid_ItemLongClick;

            Title = EasyNoteBaseStrings.MenuItemNotebooks;
        }

        /// <summary>
        /// The menu's first row is the signed-in user.
        /// </summary>
        internal void DisplayUsername()
        {
            // Replacing the whole adapter rebuilds every row, the user row included.
            m_leftMenu.Adapter = OrganizerLeftMenuAdapter.CreateMenuAdapter(this);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The application's commands run in the bindings of the root view.
            m_moduleController = new ModuleController(null, m_view.CommandBindings);
            m_moduleController.ApplicationViewModel = Controller.ApplicationViewModel;
            m_moduleController.BindCommands();
            // Reloading here picks up notebooks created, edited or deleted while this screen was
            // paused.
            UpdateNotebooks();
        }

        protected override void OnPause()
        {
            m_moduleController.UnBindCommands();
            // The null marks the paused state that OnRequestPermissionsResult checks before it
            // shares.
            m_moduleController = null;
            base.OnPause();
        }

        /// <summary>
        /// The local context keeps each notebook in its own folder of the app's EasyNote folder;
        /// the newest comes first, after the card that creates one.
        /// </summary>
        void UpdateNotebooks()
        {
            IPresenterContext context = Controller.ApplicationViewModel.PresenterContext;
            // The store is read again on each call, under the Personal special folder, so the list
            // matches what the folder holds now.
            var store = new LocalStore(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "EasyNote"));
            // Each id becomes a reference in the local pool and collection, and the global cache
            // returns the item for it; Reverse puts the last id first, so ids A, B, C show as C,
            // B, A.
            m_notebooks = store.MatchIds.Select(id => (IPresenterItemMatch)context.GlobalCacheManager.PresenterDataGlobalCache.FindOrCreatePresenterItem(
                new DCPReference(LocalStore.LocalPoolId, LocalStore.LocalCollectionId, id))).Reverse().ToList();
            m_notebooks.ForEach(notebook => notebook.LoadMatch());

            bool compactLayout = Renmevik.MonoX.ScreenLayout.IsSmallOrNormal(Resources);
            // The label string gives the adapter its leading creation card, which is why the grid
            // handlers offset positions by one; the compact flag picks both the card layout and
            // the adapter's last argument.
            m_notebooksGrid.Adapter = PresenterItemAdapter.CreateAdapter(this, m_notebooks, EasyNoteBaseStrings.NewNotebookLabel, Resources, 2131231016,
                                                                         compactLayout ? Resource.Layout.list_template_card_compact : Resource.Layout.list_template_card, compactLayout);
        }

        /// <summary>
        /// Row 0 is the user: it logs out where the configuration allows it. The others open their
        /// page; the panels page is the panels grid fragment.
        /// </summary>
        void m_leftMenu_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The cast maps a row position straight to MenuItemCommands, so menu rows must keep
            // the enum's order; a position with no case does nothing.
            switch ((MenuItemCommands)e.Position)
            {
                case MenuItemCommands.MenuItem_Logout:
                    // When the configuration forbids logout, tapping the user row does nothing at
                    // all.
                    if (Controller.ApplicationViewModel.ApplicationConfiguration.AllowLogoutButton)
                    {
                        new AlertDialog.Builder(this, Resource.Style.EasyNoteAlertDialog)
                            .SetTitle(EasyNoteBaseStrings.ConfirmLogout_Title)
                            .SetMessage(EasyNoteBaseStrings.ConfirmLogout)
                            .SetNegativeButton(EasyNoteBaseStrings.Cancel, (b, c) => { })
                            .SetPositiveButton(EasyNoteBaseStrings.Ok, (b, c) => Controller.Logout())
                            .Show();
                    }
                    break;
                case MenuItemCommands.MenuItem_Notebooks:
                    // Detaching rather than removing keeps the fragment instance, so the panels
                    // page can be reattached later.
                    if (m_panelsFragment != null)
                        SupportFragmentManager.BeginTransaction().Detach(m_panelsFragment).Commit();
                    Title = EasyNoteBaseStrings.MenuItemNotebooks;
                    m_notebooksGrid.Visibility = ViewStates.Visible;
                    // The list is reloaded on each switch back to the notebooks page.
                    UpdateNotebooks();
                    break;
                case MenuItemCommands.MenuItem_Panels:
                    m_notebooksGrid.Visibility = ViewStates.Gone;
                    // The first visit adds the fragment to the content area; later visits reattach
                    // it only when its view is gone, which is the state Detach leaves.
                    if (m_panelsFragment == null)
                        SupportFragmentManager.BeginTransaction().Add(Resource.Id.organizer_content, m_panelsFragment = new TemplateViewFragment()).Commit();
                    else if (m_panelsFragment.View == null)
                        SupportFragmentManager.BeginTransaction().Attach(m_panelsFragment).Commit();
                    Title = EasyNoteBaseStrings.PanelViewTitle;
                    break;
                case MenuItemCommands.MenuItem_Settings:
                    StartActivity(new Intent(this, typeof(SettingsActivity)));
                    break;
            }
        }

        /// <summary>
        /// The first card creates a notebook; any other opens its notebook.
        /// </summary>
        void m_notebooksGrid_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Position 0 is the creation card; other positions are shifted down by one, so
            // position 3 opens m_notebooks[2].
            if (e.Position == 0)
            {
                m_moduleController.ApplicationViewModel.EnterNewDocumentModeCommand.Execute(null, m_view);
            }
            else
            {
                // The notebook is opened through its content reference, together with the
                // controller's current settings.
                var taggingInitParams = new TaggingInitParams { DocumentRef = m_notebooks[e.Position - 1].ContentReference, ApplicationSettings = Controller.ApplicationSettings };
                m_moduleController.ApplicationViewModel.EnterDocumentModeCommand.Execute(new EnterDocumentModeArgs { TaggingInitParams = taggingInitParams }, m_view);
            }
        }

        void m_notebooksGrid_ItemLongClick(object sender, AdapterView.ItemLongClickEventArgs e)
        {
            // A long press on the creation card starts no action mode.
            if (e.Position > 0)
            {
                m_selectedNotebook = m_notebooks[e.Position - 1];
                StartSupportActionMode(this);
            }
        }

        #region ActionMode.ICallback

        public bool OnCreateActionMode(ActionMode mode, IMenu menu)
        {
            // The copy item stays hidden because this menu is shared with panels.
            MenuInflater.Inflate(Resource.Menu.menu_templateview_contextual, menu);
            // A notebook is not copied.
            menu.FindItem(Resource.Id.menuitem_copy).SetVisible(false);
            // Returning true lets the action mode start.
            return true;
        }

        public bool OnPrepareActionMode(ActionMode mode, IMenu menu)
        {
            // False tells the action mode the menu was not changed.
            return false;
        }

        public bool OnActionItemClicked(ActionMode mode, IMenuItem item)
        {
            // Finishing the mode leads to OnDestroyActionMode, which clears m_selectedNotebook, so
            // the local keeps the notebook for the commands below and for the delete dialog's
            // later callback.
            IPresenterItemMatch notebook = m_selectedNotebook;
            mode.Finish();
            switch (item.ItemId)
            {
                case Resource.Id.menuitem_edit:
                    m_moduleController.ApplicationViewModel.EnterDocumentEditModeCommand.Execute(notebook.ContentReference, m_view);
                    break;
                case Resource.Id.menuitem_share:
                    m_moduleController.ApplicationViewModel.EnterSharingModeCommand.Execute(notebook, m_view);
                    break;
                case Resource.Id.menuitem_delete:
                    new AlertDialog.Builder(this, Resource.Style.EasyNoteAlertDialog)
                        .SetMessage(EasyNoteBaseStrings.Notebooks_ConfirmDelete)
                        .SetNegativeButton(EasyNoteBaseStrings.Cancel, (b, c) => { })
                        .SetPositiveButton(EasyNoteBaseStrings.Ok, (b, c) =>
                        {
                            notebook.DeleteMatch();
                            // The grid is rebuilt from the store, so the deleted card disappears.
                            UpdateNotebooks();
                        })
                        .Show();
                    break;
                default:
                    // Any other item is reported as not handled.
                    return false;
            }
            return true;
        }

        public void OnDestroyActionMode(ActionMode mode)
        {
            // The selection is cleared however the mode ends, whether by an action item or by
            // dismissing the mode.
            m_selectedNotebook = null;
        }

        #endregion

        #region IAttachFileActivity

        /// <summary>
        /// Asks for the permission when it is missing (request code 100, as the controller names
        /// it); the notebook being shared is exported again once it is granted.
        /// </summary>
        public bool WriteExternalStoragePermissionIsGranted()
        {
            if (ContextCompat.CheckSelfPermission(this, "android.permission.WRITE_EXTERNAL_STORAGE") == Permission.Granted)
                return true;
            // The answer arrives later through OnRequestPermissionsResult, so this call reports
            // false for now.
            RequestPermissions(new[] { "android.permission.WRITE_EXTERNAL_STORAGE" }, 100);
            return false;
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            // Sharing restarts only when the first result is a grant and the activity is resumed;
            // it shares the controller's PresenterItemMatch, because m_selectedNotebook has
            // already been cleared by then.
            if (requestCode == 100 && grantResults.Length > 0 && grantResults[0] == Permission.Granted && m_moduleController != null)
                m_moduleController.ApplicationViewModel.EnterSharingModeCommand.Execute(Controller.PresenterItemMatch, m_view);
        }

        #endregion
    }
}
