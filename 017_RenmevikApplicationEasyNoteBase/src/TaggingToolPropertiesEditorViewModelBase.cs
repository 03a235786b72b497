using Renmevik.ViewModel;

namespace Renmevik.Application.EasyNote.Base
{
    /// <summary>
    /// Base of the editors of a panel tool (button or document field), shown as a main view.
    /// </summary>
    public class TaggingToolPropertiesEditorViewModelBase : DisposableViewModelBase, IMainViewModel
    {
        private bool m_isActive;

        public bool IsActive
        {
            get { return m_isActive; }
        }

        public virtual void Activate(bool isActive)
        {
            if (m_isActive != isActive)
            {
                m_isActive = isActive;
                RaisePropertyChanged("IsActive");
            }
        }
    }
}
