/*
 * Writes an item to the database for a combination of property flags, optionally with a
 * fast-update hint.
 */
namespace Renmevik.Model.Presenter
{
    public interface IPresenterItemPersist
    {
        void UpdateDB(PresenterItemPropertyEnum presenterItemPropertyEnumCombination);
        void UpdateDB(PresenterItemPropertyEnum presenterItemPropertyEnumCombination, IDocumentFastUpdateHint hint);
    }
}
