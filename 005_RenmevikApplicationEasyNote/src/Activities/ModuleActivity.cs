using AndroidX.AppCompat.App;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Views;

namespace Renmevik.Application.EasyNote.Activities
{
    /// <summary>
    /// A screen that is its own module: on resume the application's commands are bound to its root
    /// view and its view model is made; on pause the binding is torn down, so while paused no
    /// commands reach the view model. m_view must be set in OnCreate.
    /// </summary>
    public abstract class ModuleActivity : AppCompatActivity
    {
        protected ModuleController m_moduleController;
        protected RenmevikRelativeLayout m_view;

        protected override void OnResume()
        {
            base.OnResume();

            m_moduleController = new ModuleController((IModule)this, m_view.CommandBindings);
            m_moduleController.ApplicationViewModel = EasyNoteApp.Current.ApplicationController.ApplicationViewModel;
            m_moduleController.CreateViewModelBinding();
            m_moduleController.ActivateViewModelBinding();
        }

        protected override void OnPause()
        {
            base.OnPause();

            if (m_moduleController != null)
            {
                m_moduleController.DestroyViewModelBinding();
                m_moduleController = null;
            }
        }
    }
}
