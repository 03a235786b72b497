using System;
using Renmevik.Model.Session;
using Renmevik.Library.Base;

namespace Renmevik.Model.LocalSession
{
	/// <summary>
	/// Retriever handed out by the local library factory; the local session has no filter list to
	/// provide.
	/// </summary>
	class FilterListDataRetriever : IFilterListDataRetriever
	{
		public void RetrieveFilterList(ISessionManager sessionManager, LocationContext locationContext, NavigationPath navigationPath, bool documentIsTarget)
		{
			// Notify completion
			FilterListRetrieved(null);

			// In case not supported, raise an error
			FilterListRetrieveError(null);

			// Not supported
			throw new NotImplementedException();
		}

		public event FilterListRetrievedHandler FilterListRetrieved;
		public event DataAccessorErrorHandler FilterListRetrieveError;
	}
}
