/*
 * Answers every filter list request by raising the error event with a NotSupportedException and
 * ignores all arguments, so nothing is thrown to the caller.
 */
using System;
using Renmevik.Model.Session;
using Renmevik.Library.Base;

namespace Renmevik.Model.LocalSession
{
	class FilterListDataRetriever : IFilterListDataRetriever
	{
		public void RetrieveFilterList(ISessionManager sessionManager, LocationContext locationContext, NavigationPath navigationPath, bool documentIsTarget)
		{
			// Not supported: the listener is told through the error event
			if (FilterListRetrieveError != null)
			{
				// With no subscriber, the request ends silently.
				FilterListRetrieveError(new NotSupportedException("The local session has no filter list"));
			}
		}

		/// <summary>
		/// This class never raises it.
		/// </summary>
		public event FilterListRetrievedHandler FilterListRetrieved;
		public event DataAccessorErrorHandler FilterListRetrieveError;
	}
}
