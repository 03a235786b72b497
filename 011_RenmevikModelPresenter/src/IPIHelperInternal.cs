/*
 * Declares a lookup of a presenter item from a content reference plus another presenter item.
 */
using Renmevik.Library.Base;
namespace Renmevik.Model.Presenter
{
    public interface IPIHelperInternal
    {
        IPresenterItem FindPresenterItem(DCPReference contentReference, IPresenterItem item);
    }
}
