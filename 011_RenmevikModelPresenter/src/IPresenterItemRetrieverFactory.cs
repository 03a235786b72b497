/*
 * Creates the data retrievers for match lists, favorite matches, segment lists, collection lists,
 * tagging template lists and playlist lists. The favorite-match retriever reuses the match-list
 * retriever interface.
 */
namespace Renmevik.Model.Presenter
{
    public interface IPresenterItemRetrieverFactory
    {
        IPresenterItemMatchListDataRetriever CreatePresenterItemMatchListDataRetriever();
        /// <summary>
        /// withInternalCache defaults to true.
        /// </summary>
        IPresenterItemSegmentListDataRetriever CreatePresenterItemSegmentListDataRetriever(bool withInternalCache = true);
        IPresenterItemCollectionListDataRetriever CreatePresenterItemCollectionListDataRetriever();
        IPresenterItemTaggingTemplateListDataRetriever CreatePresenterItemTaggingTemplateListDataRetriever();

        IPresenterItemMatchListDataRetriever CreateFavoritePresenterItemMatchDataRetriever();

        IPresenterItemPlaylistListDataRetriever CreatePresenterItemPlaylistListDataRetriever();
    }
}
