/*
 * Shows a grid of panel templates from a NewTemplateViewModel and turns a tapped one into a new
 * panel. CreateViewModel builds the view model once, from the application's local context and,
 * only when a user is signed in, its remote context. OnViewModelPropertyChanged refills the grid
 * whenever the template list changes. Once TaggingTemplate holds a value, it leaves the
 * new-template mode and opens the panel editor on that template's content reference.
 * DisposeViewModel drops the view model, so the next CreateViewModel builds a fresh one.
 */
using System.ComponentModel;
using System.Linq;
using Android.OS;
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
    /// Lists the model panels, and the panels shared online when the user is signed in. A picked
    /// one is copied into a new local panel, which is then opened in the panel editor.
    /// </summary>
    [Android.App.Activity(Theme = "@style/Theme.Easynote.DialogWhenLarge")]
    public class NewPanelActivity : ModuleActivity, IModule
    {
        GridView m_models;
        NewTemplateViewModel m_vm;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.new_panel_activity);
            m_view = FindViewById<RenmevikRelativeLayout>(Resource.Id.NewPanelView);
            m_models = FindViewById<GridView>(Resource.Id.newPanel_models);
            m_models.ItemClick += m_models_ItemClick;

            Title = EasyNoteBaseStrings.PickModelTitle;
        }

        void m_models_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The checks ignore a tap that arrives after DisposeViewModel has cleared m_vm, or
            // whose position runs past the current list; for example, position 5 on a list of 5
            // templates does nothing.
            if (m_vm != null && e.Position < m_vm.PresenterItemTaggingTemplateList.Count)
                m_vm.CreateTemplate(m_vm.PresenterItemTaggingTemplateList[e.Position]);
        }

        #region IModule

        public bool AutoDisposeViewModel { get { return true; } }

        public IMainViewModel CreateViewModel()
        {
            if (m_vm == null)
            {
                var app = EasyNoteApp.Current.ApplicationController.ApplicationViewModel;
                // A null LoginViewModel counts as signed out, and the view model is then given
                // null for its remote context.
                bool signedIn = app.LoginViewModel != null && app.LoginViewModel.IsUserLoggedIn;
                m_vm = new NewTemplateViewModel(app.PresenterContext, signedIn ? app.RemotePresenterContext : null, new DefaultTemplateThumbnailCopy(Resources));
                // Without the online list nothing else asks for the models.
                m_vm.DisplayContent();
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

        /// <summary>
        /// The new panel may be ready at once or after the online panel has loaded.
        /// </summary>
        public void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A change to the template list only redraws the grid; it never opens the editor.
            if (BindableObject.IsProperty(sender, e, "PresenterItemTaggingTemplateList"))
            {
                ViewModelToView();
            }
            else if (BindableObject.IsProperty(sender, e, "TaggingTemplate") && m_vm.TaggingTemplate != null)
            {
                // This runs only once TaggingTemplate is non-null, so a property change that
                // clears it opens nothing; both commands run through the bindings of m_view.
                m_moduleController.ApplicationViewModel.LeaveNewTemplateModeCommand.Execute(null, m_view);
                m_moduleController.ApplicationViewModel.EnterTaggerEditModeCommand.Execute(m_vm.TaggingTemplate.ContentReference, m_view);
            }
        }

        public void ViewModelToView()
        {
            // The typed template list is cast to IPresenterItem for the shared adapter, with no
            // label for a leading card; the last argument tells the adapter whether the screen is
            // small or normal.
            m_models.Adapter = PresenterItemAdapter.CreateAdapter(this, m_vm.PresenterItemTaggingTemplateList.Cast<Renmevik.Model.Presenter.IPresenterItem>(), null,
                                                                  Resource.Layout.list_template_card, Renmevik.MonoX.ScreenLayout.IsSmallOrNormal(Resources));
        }

        #endregion
    }
}
