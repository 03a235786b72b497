using Android.App;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.App;
using Renmevik.Application.EasyNote.Adapters;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Application.EasyNote.Views;

namespace Renmevik.Application.EasyNote.Activities
{
    /// <summary>
    /// The main screen: the left menu (the user, Notebooks, Panels, Settings) beside the page it
    /// opens. The notebooks page starts with the card that creates a notebook.
    /// </summary>
    [Activity(Label = "@string/ApplicationName")]
    public class OrganizerActivity : AppCompatActivity
    {
        RenmevikRelativeLayout m_view;
        ListView m_leftMenu;
        GridView m_notebooksGrid;
        ModuleController m_moduleController;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.organizer_activity);
            m_view = FindViewById<RenmevikRelativeLayout>(Resource.Id.organizerRoot);
            m_leftMenu = FindViewById<ListView>(Resource.Id.organizer_leftMenu);
            m_leftMenu.Adapter = OrganizerLeftMenuAdapter.CreateMenuAdapter(this);
            m_leftMenu.ItemClick += m_leftMenu_ItemClick;

            m_notebooksGrid = FindViewById<GridView>(Resource.Id.organizer_notebooksGrid);
            // Only the card that creates a notebook: the notebooks kept on the device are not listed yet.
            m_notebooksGrid.Adapter = PresenterItemAdapter.CreateAdapter(this, new Renmevik.Model.Presenter.IPresenterItem[0], EasyNoteBaseStrings.NewNotebookLabel, Resources,
                                                                         2131231016, Resource.Layout.list_template_card, Renmevik.MonoX.ScreenLayout.IsSmallOrNormal(Resources));
            m_notebooksGrid.ItemClick += m_notebooksGrid_ItemClick;

            Title = EasyNoteBaseStrings.MenuItemNotebooks;
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The application's commands run in the bindings of the root view.
            m_moduleController = new ModuleController(null, m_view.CommandBindings);
            m_moduleController.ApplicationViewModel = (IApplicationViewModel)EasyNoteApp.Current.ApplicationController.ApplicationViewModel;
            m_moduleController.BindCommands();
        }

        protected override void OnPause()
        {
            m_moduleController.UnBindCommands();
            m_moduleController = null;
            base.OnPause();
        }

        /// <summary>
        /// Row 0 is the user; the others open their page.
        /// </summary>
        void m_leftMenu_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            switch ((MenuItemCommands)e.Position)
            {
                case MenuItemCommands.MenuItem_Notebooks:
                    Title = EasyNoteBaseStrings.MenuItemNotebooks;
                    m_notebooksGrid.Visibility = Android.Views.ViewStates.Visible;
                    break;
                case MenuItemCommands.MenuItem_Panels:
                    Title = EasyNoteBaseStrings.MenuItemPanels;
                    m_notebooksGrid.Visibility = Android.Views.ViewStates.Gone;
                    break;
            }
        }

        /// <summary>
        /// The first card creates a notebook.
        /// </summary>
        void m_notebooksGrid_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            if (e.Position == 0)
            {
                m_moduleController.ApplicationViewModel.EnterNewDocumentModeCommand.Execute(null, m_view);
            }
        }
    }
}
