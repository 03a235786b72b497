using System;
using System.Collections.Generic;
using System.ComponentModel;
using Android.App;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.App;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Fragments;
using Renmevik.Application.EasyNote.Views;
using Renmevik.Common;
using Renmevik.ViewModel;

namespace Renmevik.Application.EasyNote.Activities
{
    /// <summary>
    /// Live tagging: the record button and one panel page, or two when the panel shows its second
    /// page. Leaving the screen stops the recording; coming back resumes it.
    /// </summary>
    [Activity(Label = "@string/ApplicationName")]
    public class TaggingPanelActivity : AppCompatActivity, IModule
    {
        ModuleController m_moduleController;
        RenmevikRelativeLayout m_view;
        Button m_recordButton;
        TaggingViewModel m_vm;
        List<TaggingPanelFragment> m_fragments = new List<TaggingPanelFragment>();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.tagging_panel_activity);
            m_view = FindViewById<RenmevikRelativeLayout>(Resource.Id.taggingPanelRoot);
            m_recordButton = FindViewById<Button>(Resource.Id.recordButton);
            m_recordButton.Click += m_recordButton_Click;
        }

        /// <summary>
        /// The fragments get the view model before they resume, since they bind their views to it
        /// then.
        /// </summary>
        protected override void OnResume()
        {
            m_moduleController = new ModuleController(this, m_view.CommandBindings);
            m_moduleController.ApplicationViewModel = EasyNoteApp.Current.ApplicationController.ApplicationViewModel;
            m_moduleController.CreateViewModelBinding();
            m_moduleController.ActivateViewModelBinding();

            // Recording stopped when the screen was left for another one; it goes on with the
            // pending variable event.
            ApplicationController controller = EasyNoteApp.Current.ApplicationController;
            if (controller.WasRecording && !m_vm.IsRecording)
            {
                m_vm.ResumeRecording();
                m_vm.LastEventButton = controller.LastEventButton;
                m_vm.VariableEvent = controller.VariableEvent;
                m_vm.VariableEventButton = controller.VariableEventButton;
            }

            base.OnResume();
        }

        protected override void OnPause()
        {
            ApplicationController controller = EasyNoteApp.Current.ApplicationController;
            controller.WasRecording = m_vm.IsRecording && !IsFinishing;
            controller.LastEventButton = m_vm.LastEventButton;
            controller.VariableEvent = m_vm.VariableEvent;
            controller.VariableEventButton = m_vm.VariableEventButton;

            // Deactivating the view model stops the recording and saves the notebook.
            m_moduleController.DestroyViewModelBinding();
            m_moduleController = null;

            base.OnPause();
        }

        /// <summary>
        /// The controller has nothing to open on leaving the tagger, so the screen closes itself.
        /// </summary>
        public override void OnBackPressed()
        {
            EasyNoteApp.Current.ApplicationController.ApplicationViewModel.LeaveTaggerModeCommand.Execute(null, m_view);
            Finish();
        }

        void m_recordButton_Click(object sender, EventArgs e)
        {
            if (m_vm.IsRecording)
            {
                m_vm.StopRecording();
            }
            else
            {
                m_vm.ResumeRecording();
                // A view model made again after a pause resumes this scene instead of adding one.
                EasyNoteApp.Current.ApplicationController.ResetNewScene();
            }
        }

        /// <summary>
        /// The second page shows once the panel is loaded and asks for it.
        /// </summary>
        void AddPanels()
        {
            bool second = m_vm.TaggingTemplate != null && m_vm.TaggingTemplate.TaggingPanel.ShowSecondPanel;
            while (m_fragments.Count < (second ? 2 : 1))
            {
                TaggingPanelFragment fragment = new TaggingPanelFragment();
                fragment.PanelIndex = m_fragments.Count;
                fragment.ModuleController = m_moduleController;
                fragment.TaggingViewModel = m_vm;
                SupportFragmentManager.BeginTransaction().Add(fragment.PanelIndex == 0 ? Resource.Id.panel0 : Resource.Id.panel1, fragment).Commit();
                m_fragments.Add(fragment);
            }
        }

        void UpdateView()
        {
            Title = m_vm.DocumentNameForDisplay;
            m_recordButton.Text = m_vm.RecordButtonDisplayTitle;
        }

        #region IModule

        public bool AutoDisposeViewModel { get { return true; } }

        /// <summary>
        /// The controller caches the view model while the tagger shows and drops it when the
        /// tagger is entered again.
        /// </summary>
        public IMainViewModel CreateViewModel()
        {
            if (m_vm == null)
            {
                ApplicationController controller = EasyNoteApp.Current.ApplicationController;
                IMainViewModel cached;
                if (controller.TryGetViewModel(typeof(TaggingViewModel), out cached))
                {
                    m_vm = (TaggingViewModel)cached;
                }
                else
                {
                    m_vm = TaggingViewModel.CreateTaggingViewModel(controller.TaggingInitParams, controller.ApplicationViewModel.PresenterContext);
                    controller.AddViewModel(m_vm);
                }
            }

            return m_vm;
        }

        /// <summary>
        /// The next resume makes the view model again from the controller's parameters.
        /// </summary>
        public void DisposeViewModel()
        {
            foreach (TaggingPanelFragment fragment in m_fragments)
            {
                fragment.TaggingViewModel = null;
            }
            EasyNoteApp.Current.ApplicationController.RemoveViewModel(typeof(TaggingViewModel));
            m_vm = null;
        }

        public void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (BindableObject.IsProperty(sender, e, "TaggingTemplate"))
            {
                AddPanels();
            }
            UpdateView();
        }

        public void ViewModelToView()
        {
            foreach (TaggingPanelFragment fragment in m_fragments)
            {
                fragment.ModuleController = m_moduleController;
                fragment.TaggingViewModel = m_vm;
            }
            AddPanels();
            UpdateView();
        }

        #endregion
    }
}
