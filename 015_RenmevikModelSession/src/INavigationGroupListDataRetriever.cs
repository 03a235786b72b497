using Renmevik.Library.Base;
using Renmevik.Library.Web;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Data retriever for navigation group info instance.
    /// </summary>
    public interface INavigationGroupListDataRetriever
    {
        /// <summary>
        /// Retrieves a list of navigation groups info.
        /// </summary>
        /// <param name="sessionManager">The <see cref="ISessionManager"/> instance.</param>
        /// <param name="locationContext">The <see cref="LocationContext"/> instance.</param>
        /// <param name="navigationContext">The <see cref="NavigationContext"/> instance.</param>
        /// <param name="documentIsTarget">Whether documents are targeted or segments.</param>
        /// <param name="startIndex">The start index (inclusive).</param>
        /// <param name="endIndex">The end index (inclusive).</param>
        /// <param name="queryToken">Query token.</param>
        void RetrieveNavigationGroupList(ISessionManager sessionManager, LocationContext locationContext, NavigationContext navigationContext, bool documentIsTarget, long startIndex, long endIndex, QueryToken queryToken);

        /// <summary>
        /// Raised when the navigation group info list is retrieved.
        /// </summary>
        event NavigationGroupListRetrievedHandler NavigationGroupListRetrieved;
        
        /// <summary>
        /// Retrieves the total count of navigation groups. 
        /// Result <see cref="NavigationGroupTotalCountRetrieved"/>
        /// </summary>
        /// <param name="sessionManager">The <see cref="ISessionManager"/> instance.</param>
        /// <param name="locationContext">The <see cref="LocationContext"/> instance.</param>
        /// <param name="navigationContext">The <see cref="NavigationContext"/> instance.</param>
        /// <param name="documentIsTarget">Whether documents are targeted or segments.</param>        
        /// <param name="queryToken">Query token.</param>
        void RetrieveNavigationGroupTotalCount(ISessionManager sessionManager, LocationContext locationContext, NavigationContext navigationContext, bool documentIsTarget, QueryToken queryToken);

        /// <summary>
        /// Raised when the navigation total count is retrieved.
        /// </summary>
        event NavigationGroupTotalCountRetrievedHandler NavigationGroupTotalCountRetrieved;

        /// <summary>
        /// Retrieves the total count of navigation groups and the navigation group list.
        /// </summary>
        /// <param name="sessionManager">The <see cref="ISessionManager"/> instance.</param>
        /// <param name="locationContext">The <see cref="LocationContext"/> instance.</param>
        /// <param name="navigationContext">The <see cref="NavigationContext"/> instance.</param>
        /// <param name="documentIsTarget">Whether documents are targeted or segments.</param>
        /// <param name="startIndex">The start index (inclusive).</param>
        /// <param name="endIndex">The end index (inclusive).</param>  
        /// <param name="queryToken">Query token.</param>
        void RetrieveNavigationGroupTotalCountAndList(ISessionManager sessionManager, LocationContext locationContext, NavigationContext navigationContext, bool documentIsTarget, long startIndex, long endIndex, QueryToken queryToken);

        /// <summary>
        /// Retrieves the total item count for the root of the navigation tree.
        /// </summary>
        /// <param name="sessionManager">The <see cref="ISessionManager"/> instance.</param>
        /// <param name="locationContext">The <see cref="LocationContext"/> instance.</param>
        /// <param name="navigationPath">The <see cref="NavigationPath"/> instance.</param>
        /// <param name="documentIsTarget">Whether documents are targeted or segments.</param>
        /// <param name="queryToken">Query token.</param>
        void RetrieveNavigationRootTotalItemCount(ISessionManager sessionManager, LocationContext locationContext, NavigationPath navigationPath, bool documentIsTarget, QueryToken queryToken);

        /// <summary>
        /// Raised to report an error while retrieving a list of navigation groups.
        /// </summary>
        event DataAccessorErrorHandler NavigationGroupListDataRetrieverError;

        /// <summary>
        /// Raised when the total item count for the root navigation tree item is retrieved.
        /// </summary>
        event NavigationRootTotalItemCountRetrievedHandler NavigationRootTotalItemCountRetrieved;

        /// <summary>
        /// Raised to report an error while retrieving the total item count for the root navigation tree item.
        /// </summary>
        event DataAccessorErrorHandler NavigationRootTotalItemCountRetrieverError;
    }
}
