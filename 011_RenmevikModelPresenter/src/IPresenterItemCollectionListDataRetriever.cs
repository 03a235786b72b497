using Renmevik.Model.Session;
using System.Collections.Generic;
using Renmevik.Library.Base;
namespace Renmevik.Model.Presenter
{
    // Data - Loader - Collection List
    public interface IPresenterItemCollectionListDataRetriever
    {
        //retrieve all the collections that are not the UserDefault
		void RetrieveManageablePresenterItemCollectionList(ISessionManager sessionManager, ILocationManager locationManager, QueryToken queryToken);

		/// <summary>
		/// Delivers the collections asked for, excluding the user default one.
		/// </summary>
		event PresenterItemCollectionListRetrievedHandler ManageablePresenterItemCollectionListRetrieved;
        // Error Support
        event DataAccessorErrorHandler PresenterItemCollectionListDataRetrieverError;
        
    }
}
