/*
 * Stores the presenter context handed to the constructor and exposes it read-only to derived
 * disposable view models; the field is only assigned there, and a null context is kept as given.
 */
using Renmevik.Model.Presenter;
using Renmevik.ViewModel;
using Renmevik.ViewModel.Presenter;


namespace Renmevik.ViewModel.Presenter
{
    public class DisposablePresenterCommonViewModelBase : DisposableViewModelBase
    {
        // The presenter context holding this element
        private IPresenterContext m_presenterContext;


        public DisposablePresenterCommonViewModelBase(IPresenterContext presenterContext)
        {
            m_presenterContext = presenterContext;
        }



        public IPresenterContext PresenterContext
        {
            get
            {
                return m_presenterContext;
            }
        }

    }
}
