/*
 * Fetches matches for a search context in the given session and location. It can return a
 * start-to-end index range, a total count, both at once, or the most recent match. Results arrive
 * through retrieved events, and failures arrive through one shared error event.
 */
using Renmevik.Library.Base;
using Renmevik.Model.Session;

namespace Renmevik.Model.Presenter
{
    public interface IPresenterItemMatchListDataRetriever
    {
        void RetrievePresenterItemMatchList(ISessionManager sessionManager, ILocationManager locationManager, SearchContext searchContext, long startIndex, long endIndex, QueryToken queryToken, Document.KindEnum? documentKind);
        event PresenterItemMatchListRetrievedHandler PresenterItemMatchListRetrieved;

        void RetrievePresenterItemMatchTotalCount(ISessionManager sessionManager, ILocationManager locationManager, SearchContext searchContext, QueryToken queryToken);
        event PresenterItemMatchTotalCountRetrievedHandler PresenterItemMatchTotalCountRetrieved;

        /// <summary>
        /// The combined call has no event of its own and takes the same parameters as the list
        /// call.
        /// </summary>
        void RetrievePresenterItemMatchTotalCountAndList(ISessionManager sessionManager, ILocationManager locationManager, SearchContext searchContext, long startIndex, long endIndex, QueryToken queryToken, Document.KindEnum? documentKind);


        // Error Support
        event DataAccessorErrorHandler PresenterItemMatchListDataRetrieverError;

        void RetrieveMostRecentPresenterItemMatch(ISessionManager sessionManager, ILocationManager locationManager, QueryToken queryToken);
        event PresenterItemMatchRetrievedHandler PresenterItemMatchRetrieved;
    }
}
