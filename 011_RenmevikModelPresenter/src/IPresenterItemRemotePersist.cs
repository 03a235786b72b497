/*
 * Declares a single call that switches an item into edit mode.
 */
namespace Renmevik.Model.Presenter
{
    public interface IPresenterItemRemotePersist
    {
        void EnterEditMode();
    }
}
