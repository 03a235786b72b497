using Renmevik.Library.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Data retriever for for the filter list.
    /// </summary>
    public interface IFilterListDataRetriever
    {
        /// <summary>
        /// Retrieves the filter list for the current location
        /// </summary>
        /// <param name="sessionManager">The <see cref="ISessionManager"/> instance.</param>
        /// <param name="locationContext">The <see cref="LocationContext"/> instance.</param>
        /// <param name="navigationPath"> The <see cref="NavigationPath"/> instance.</param>
        /// <param name="documentIsTarget">Flag whether search should be documents.</param>
        void RetrieveFilterList(ISessionManager sessionManager, LocationContext locationContext, NavigationPath navigationPath, bool documentIsTarget);

        /// <summary>
        /// Raised when the filter list has been retrieved.
        /// </summary>
        event FilterListRetrievedHandler FilterListRetrieved;

        /// <summary>
        /// Raised on retrieval error.
        /// </summary>
        event DataAccessorErrorHandler FilterListRetrieveError;
    }
}
