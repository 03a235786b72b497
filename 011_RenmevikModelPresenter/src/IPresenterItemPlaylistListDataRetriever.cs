/*
 * Retrieves the user's static playlists, smart playlists or both together, for an index range in a
 * sort order. It reports through a retrieved event or an error event.
 */
using Renmevik.Model.Session;

namespace Renmevik.Model.Presenter
{
    public interface IPresenterItemPlaylistListDataRetriever
    {
        event DataAccessorErrorHandler PresenterItemPlaylistListError;
        event PresenterItemPlaylistListRetrievedHandler PresenterItemPlaylistListRetrieved;
        /// <summary>
        /// queryToken, searchString and poolId default to null, so callers may pass only the
        /// session, the range and the order.
        /// </summary>
        void RetrieveUserStaticPlaylistList(ISessionManager sessionManager, int startindex, int endindex, PlaylistSortOrder order, QueryToken queryToken = null, string searchString = null, long? poolId = null);
        void RetrieveUserSmartPlaylistList(ISessionManager sessionManager, int startindex, int endindex, PlaylistSortOrder order, QueryToken queryToken = null, string searchString = null, long? poolId = null);
        void RetrieveUserPlaylistList(ISessionManager sessionManager, int startindex, int endindex, PlaylistSortOrder order, QueryToken queryToken = null, string searchString = null, long? poolId = null);
    }
}
