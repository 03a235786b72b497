/*
 * Lets the user pick a panel for a new notebook from a grid fed by a
 * TaggingTemplateListerViewModel. CreateViewModel builds the lister once from the application's
 * local presenter context. Each change to its template list rebuilds the grid and shows the
 * empty-list message when there are no panels. Picking a panel enters the new-notebook properties
 * mode with that panel's content reference and then leaves the new-document mode. The back button
 * leaves that mode too.
 */
using System.ComponentModel;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Renmevik.Application.EasyNote.Adapters;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Application.EasyNote.Utilities;
using Renmevik.Application.EasyNote.Views;
using Renmevik.Common;
using Renmevik.ViewModel;

namespace Renmevik.Application.EasyNote.Activities
{
    /// <summary>
    /// Lists the panels of the local presenter context for a new notebook. The panel picked goes to
    /// the new notebook's properties editor, which takes this screen's place.
    /// </summary>
    [Android.App.Activity(Theme = "@style/Theme.Easynote.DialogWhenLarge")]
    public class PanelSelectorActivity : ModuleActivity, IModule
    {
        GridView m_panels;
        TextView m_noPanels;
        /// <summary>
        /// Built once in CreateViewModel and nulled by DisposeViewModel; the grid's click handler
        /// reads from it.
        /// </summary>
        TaggingTemplateListerViewModel m_vm;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.panel_selector_activity);
            m_view = FindViewById<RenmevikRelativeLayout>(Resource.Id.PanelSelectorView);
            m_noPanels = FindViewById<TextView>(Resource.Id.panelSelector_noPanels);
            m_noPanels.Text = EasyNoteBaseStrings.PickPanelNoPanels;
            m_panels = FindViewById<GridView>(Resource.Id.panelSelector_panels);
            m_panels.ItemClick += m_panels_ItemClick;

            Title = EasyNoteBaseStrings.PickPanelTitle;
        }

        public override void OnBackPressed()
        {
            // The base handler is skipped, so backing out goes through the same mode change that a
            // pick ends with.
            m_moduleController.ApplicationViewModel.LeaveNewDocumentModeCommand.Execute(null, m_view);
        }

        void m_panels_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Grid positions are read as indexes into the same list that ViewModelToView gave the
            // adapter, which passes no leading card label.
            var panel = m_vm.PresenterItemTaggingTemplateList[e.Position];
            m_moduleController.ApplicationViewModel.EnterNewDocumentPropertiesModeCommand.Execute(panel.ContentReference, m_view);
            m_moduleController.ApplicationViewModel.LeaveNewDocumentModeCommand.Execute(null, m_view);
        }

        #region IModule

        public bool AutoDisposeViewModel { get { return true; } }

        /// <summary>
        /// On the first start the lister stores the tutorial panel, so there is one to pick.
        /// </summary>
        public IMainViewModel CreateViewModel()
        {
            if (m_vm == null)
            {
                var controller = EasyNoteApp.Current.ApplicationController;
                // The lister gets the local context, a thumbnail copier built on this activity's
                // resources, the controller's tutorial flag for this activity and the
                // configuration's standalone flag; its fourth argument is left null.
                m_vm = new TaggingTemplateListerViewModel(controller.ApplicationViewModel.PresenterContext, new DefaultTemplateThumbnailCopy(Resources),
                                                          controller.GetMustCreateTutorial(this), null, controller.ApplicationViewModel.ApplicationConfiguration.IsStandalone);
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
            // nameof keeps the compared name in step with the property if that property is
            // renamed.
            if (BindableObject.IsProperty(sender, e, nameof(TaggingTemplateListerViewModel.PresenterItemTaggingTemplateList)))
                ViewModelToView();
        }

        public void ViewModelToView()
        {
            var panels = m_vm.PresenterItemTaggingTemplateList;
            // The message shows only for an empty list; the adapter is still replaced, so an older
            // grid does not stay on screen.
            m_noPanels.Visibility = panels.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
            m_panels.Adapter = PresenterItemAdapter.CreateAdapter(this, panels, null, Resource.Layout.list_template_card, Renmevik.MonoX.ScreenLayout.IsSmallOrNormal(Resources));
        }

        #endregion
    }
}
