using System;
using System.ComponentModel;
using AndroidX.AppCompat.App;
using Android.Widget;
using Android.OS;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Application.EasyNote.Views;
using Renmevik.Application.EasyNote.Adapters;
using Renmevik.ViewModel;
using Renmevik.Model.Tagging;

namespace Renmevik.Application.EasyNote.Activities
{
    /// <summary>
    /// Activity representing the button template picker.
    /// </summary>
    [Android.App.ActivityAttribute(Theme="@style/Theme.Easynote.DialogWhenLarge")]
    public class ButtonTemplatePickerActivity : AndroidX.AppCompat.App.AppCompatActivity, IModule
    {
        ModuleController m_moduleController;
        RenmevikRelativeLayout m_view;
        ListView m_contentPresenter;
        ButtonTemplatePickerViewModel m_vm;

        /// <summary>
        /// Called when the activity is starting.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.ButtonTemplatePicker);

            m_view = FindViewById<RenmevikRelativeLayout>(Resource.Id.ButtonTemplatePickerView);
            m_contentPresenter = m_view.FindViewById<ListView>(Resource.Id.buttontemplates_list);
            m_contentPresenter.ItemClick += m_contentPresenter_ItemClick;
            m_contentPresenter.ItemLongClick += m_contentPresenter_ItemLongClick;

            Title = EasyNoteBaseStrings.AddButtonTitle;
        }

        /// <summary>
        /// When the activity is finished, tidy up references to the views.
        /// </summary>
        protected override void OnDestroy()
        {
            // The handlers are unhooked before the references are dropped. This stops the list
            // from keeping this activity alive through its events.
            if (m_contentPresenter != null)
            {
                m_contentPresenter.ItemClick -= m_contentPresenter_ItemClick;
                m_contentPresenter.ItemLongClick -= m_contentPresenter_ItemLongClick;
            }

            m_contentPresenter = null;
            m_view = null;

            base.OnDestroy();
        }

        protected override void OnPause()
        {
            base.OnPause();

            // This tears down the binding made in OnResume. While paused, no commands reach the
            // view model.
            if (m_moduleController != null)
            {
                m_moduleController.DestroyViewModelBinding();
                m_moduleController = null;
            }
        }

        /// <summary>
        /// Call on resume to create an view model and view binding, and set the view model to active.
        /// So the commands will can come from UI.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            // A fresh controller is made on every resume because OnPause destroys the binding and
            // drops the controller. It is built from m_view, so OnCreate must run first.
            m_moduleController = new ModuleController(this, m_view.CommandBindings);
            m_moduleController.ApplicationViewModel = EasyNoteApp.Current.ApplicationController.ApplicationViewModel;
            m_moduleController.CreateViewModelBinding();
            m_moduleController.ActivateViewModelBinding();
        }

        /// <summary>
        /// Positions at or past ButtonTemplates.Count are ignored, so an adapter row beyond the
        /// template list never adds a button. While m_vm is null, taps do nothing.
        /// </summary>
        void m_contentPresenter_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Ignore the add button template
            if (m_vm != null && e.Position < m_vm.ButtonTemplates.Count)
            {
                // Create a button from this template
                IButtonTemplate buttonTemplate = m_vm.ButtonTemplates[e.Position];
                m_vm.AddTaggingButton(buttonTemplate);

                // The picker closes right after one button is added, so each visit adds at most
                // one button.
                Finish();
            }
        }

        /// <summary>
        /// Like the click handler, this ignores positions past the template list and a null m_vm.
        /// A long press needs a bound view model and a row inside the template list.
        /// </summary>
        void m_contentPresenter_ItemLongClick(object sender, AdapterView.ItemLongClickEventArgs e)
        {
            if (m_vm != null && e.Position < m_vm.ButtonTemplates.Count)
            {
                IButtonTemplate buttonTemplate = m_vm.ButtonTemplates[e.Position];
                EditButtonTemplate(buttonTemplate);
            }
        }

        void EditButtonTemplate(IButtonTemplate buttonTemplate)
        {
            EnterButtonTemplatePropertiesEditorModeCommandArgs args = new EnterButtonTemplatePropertiesEditorModeCommandArgs();
            args.Params.ButtonTemplate = buttonTemplate;
            args.Params.TaggingTemplate = m_vm.TaggingTemplate;
            // This opens an existing template for editing, so IsNew is false.
            args.Params.IsNew = false;
            m_moduleController.ApplicationViewModel.EnterButtonTemplatePropertiesEditorModeCommand.Execute(args, m_view);
        }
        #region IModule

        public bool AutoDisposeViewModel { get { return true; } }

        /// <summary>
        /// This reuses the view model if one already exists. It is only built from the
        /// application's current TaggingTemplateParams when m_vm is null.
        /// </summary>
        public IMainViewModel CreateViewModel()
        {
            if (m_vm == null)
            {
                TaggingTemplateParams eventArgs = EasyNoteApp.Current.ApplicationController.TaggingTemplateParams;
                m_vm = new ButtonTemplatePickerViewModel(eventArgs.TaggingTemplate, eventArgs.PanelIndex);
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

        public void OnViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) 
        { 
        }

        public void ViewModelToView()
        {
            // This needs m_contentPresenter from OnCreate and m_vm from CreateViewModel to be set.
            m_contentPresenter.Adapter = new ButtonTemplateAdapter(this, m_vm.ButtonTemplates);
        }

        #endregion
    }
}
