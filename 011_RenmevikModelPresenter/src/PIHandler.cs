/*
 * Declares a handler for favorite reference lists, a factory for batch match-list updaters, and a
 * retriever that requests favorite references for a session and reports them through that
 * handler's event.
 */
using System.Collections.Generic;

using Renmevik.Common;
using Renmevik.DCPSecurity.Base;
using Renmevik.Library.Base;
using Renmevik.Model.Session;

namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// The handler receives the QueryToken alongside the references.
    /// </summary>
    public delegate void FavoriteReferenceRetrievedHandler(IEnumerable<DCPReference> presenterItemMatchList, QueryToken queryToken);

    /// <summary>
    /// The PresenterItems modification interface
    /// </summary>
    public interface IDataUpdaterFactory
    {
        IPresenterItemMatchListDataUpdater CreatePresenterItemMatchListDataUpdater();
    }

    public interface IFavoriteReferenceDataRetriever
    {
        event FavoriteReferenceRetrievedHandler FavoriteReferenceListRetrieved;

        void RetrieveFavoriteReferenceList(ISessionManager sessionManager, QueryToken queryToken);
    }
}
