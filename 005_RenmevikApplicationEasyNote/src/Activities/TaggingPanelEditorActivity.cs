using System.ComponentModel;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Application.EasyNote.Fragments;
using Renmevik.Application.EasyNote.Views;
using Renmevik.Common;
using Renmevik.ViewModel;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace Renmevik.Application.EasyNote.Activities
{
    /// <summary>
    /// Edits the panel of ApplicationController.TemplateRef on pages picked by the tabs: the buttons
    /// of the first and second panel, the panel properties and the lexicons. Only the shown page
    /// has a view, so only its menu is offered.
    /// </summary>
    [Android.App.Activity(Label = "@string/ApplicationName")]
    public class TaggingPanelEditorActivity : AppCompatActivity, IModule
    {
        ModuleController m_moduleController;
        RenmevikRelativeLayout m_view;
        TaggingEditorViewModel m_vm;
        TaggingPanelEditorFragment[] m_panelPages = { new TaggingPanelEditorFragment(), new TaggingPanelEditorFragment { PanelIndex = 1 } };
        TaggingPanelPropertiesEditorFragment m_propertiesPage = new TaggingPanelPropertiesEditorFragment();
        TaggingPanelLexiconEditorFragment m_lexiconPage = new TaggingPanelLexiconEditorFragment();
        Fragment[] m_pages;
        Button m_secondPanelTab;
        int m_page;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.tagging_panel_editor_activity);
            m_view = FindViewById<RenmevikRelativeLayout>(Resource.Id.TaggingPanelEditorView);

            m_pages = new Fragment[] { m_panelPages[0], m_panelPages[1], m_propertiesPage, m_lexiconPage };
            int[] tabs = { Resource.Id.panelEditor_tabPanel, Resource.Id.panelEditor_tabPanel2, Resource.Id.panelEditor_tabProperties, Resource.Id.panelEditor_tabLexicon };
            string[] titles = { EasyNoteBaseStrings.PanelEditorPanelTitle, EasyNoteBaseStrings.PanelEditorPanelTitle2, EasyNoteBaseStrings.PanelEditorPropertiesTitle, EasyNoteBaseStrings.PanelEditorManageTitle };
            var transaction = SupportFragmentManager.BeginTransaction();
            for (int i = 0; i < m_pages.Length; i++)
            {
                int page = i;
                Button tab = FindViewById<Button>(tabs[i]);
                tab.Text = titles[i];
                tab.Click += (sender, e) => ShowPage(page);
                transaction.Add(Resource.Id.panelEditor_page, m_pages[i]);
                if (i != 0)
                    transaction.Detach(m_pages[i]);
            }
            transaction.Commit();

            m_secondPanelTab = FindViewById<Button>(Resource.Id.panelEditor_tabPanel2);
            m_secondPanelTab.Visibility = ViewStates.Gone;
            Title = EasyNoteBaseStrings.PanelEditorPanelTitle;
        }

        protected override void OnResume()
        {
            // Back from a screen that changed the panel (picker, button or name editors): the pages
            // get the panel again before they resume.
            if (m_vm != null)
                ViewModelToView();

            base.OnResume();

            m_moduleController = new ModuleController(this, m_view.CommandBindings);
            m_moduleController.ApplicationViewModel = EasyNoteApp.Current.ApplicationController.ApplicationViewModel;
            m_moduleController.CreateViewModelBinding();
            m_moduleController.ActivateViewModelBinding();
            m_propertiesPage.ModuleController = m_lexiconPage.ModuleController = m_moduleController;
        }

        protected override void OnPause()
        {
            // The moves and sizes wait on a timer before they are written; they are written now,
            // unless the panel was deleted.
            if (m_vm?.TaggingTemplate != null)
                m_vm.TaggingPanelEditorViewModel.UpdateDBNow();

            if (m_moduleController != null)
            {
                m_moduleController.DestroyViewModelBinding();
                m_moduleController = null;
            }
            base.OnPause();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            DisposeViewModel();
        }

        /// <summary>
        /// A page is shown only once the panel is loaded: the property pages read it as they resume.
        /// </summary>
        void ShowPage(int page)
        {
            if (page == m_page || m_vm?.TaggingTemplate == null)
                return;

            SupportFragmentManager.BeginTransaction().Detach(m_pages[m_page]).Attach(m_pages[page]).Commit();
            m_page = page;
            m_secondPanelTab.Visibility = m_vm.TaggingPanelEditorViewModel.ShowSecondPanel ? ViewStates.Visible : ViewStates.Gone;
            InvalidateOptionsMenu();
        }

        #region IModule

        /// <summary>
        /// The view model lives as long as the screen, so the undo history survives the editors
        /// opened from here.
        /// </summary>
        public bool AutoDisposeViewModel { get { return false; } }

        public IMainViewModel CreateViewModel()
        {
            if (m_vm == null)
            {
                var controller = EasyNoteApp.Current.ApplicationController;
                m_vm = new TaggingEditorViewModel(controller.TemplateRef, controller.ApplicationViewModel.PresenterContext);
            }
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
            if (BindableObject.IsProperty(sender, e, "TaggingTemplate"))
                ViewModelToView();
        }

        public void ViewModelToView()
        {
            if (m_vm.TaggingTemplate == null)
                return;

            // The name editor writes to the panel itself; the pages show what it holds now.
            m_vm.Name = m_vm.TaggingTemplate.Name;
            m_vm.SceneDefaultName = m_vm.TaggingTemplate.TaggingPanel.GameSheet.SceneDefaultName;
            m_vm.TaggingPanelEditorViewModel.InitLastObject();
            foreach (var page in m_panelPages)
                page.TaggingPanelEditorViewModel = m_vm.TaggingPanelEditorViewModel;
            m_propertiesPage.TaggingEditorViewModel = m_vm;
            m_lexiconPage.TaggingEditorViewModel = m_vm;
            m_secondPanelTab.Visibility = m_vm.TaggingPanelEditorViewModel.ShowSecondPanel ? ViewStates.Visible : ViewStates.Gone;
            Title = m_vm.Name;
            InvalidateOptionsMenu();
        }

        #endregion
    }
}
