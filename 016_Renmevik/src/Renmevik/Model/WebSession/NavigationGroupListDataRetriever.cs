/*
 * Fetches the navigation groups of a channel from the web service and hands them out through
 * events. The three public retrieval methods differ only in the continuation they pass to
 * Retrieve. Retrieve checks the arguments, starts one asynchronous call and, on a good reply, runs
 * the continuation, which cuts a page with NotifyList, reports the length with NotifyTotalCount,
 * or does both. Failures thrown while starting the call and failures carried by the reply both
 * reach NavigationGroupListDataRetrieverError through NotifyError. Each notification is dropped
 * when no handler is attached.
 */
using Renmevik.Library.Base;
using Renmevik.Model.Session;
using System;
using System.Linq;

namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// Retrieves the navigation groups of a channel. The service answers the whole list at once, so
    /// pages are cut from it and the total count is its length.
    /// </summary>
    public class NavigationGroupListDataRetriever : INavigationGroupListDataRetriever
    {
        /// <summary>
        /// Raised with one page of groups and the caller's query token, which is passed through
        /// unchanged so a listener can tell which request the page answers.
        /// </summary>
        public event NavigationGroupListRetrievedHandler NavigationGroupListRetrieved;

        public event NavigationGroupTotalCountRetrievedHandler NavigationGroupTotalCountRetrieved;

        public event DataAccessorErrorHandler NavigationGroupListDataRetrieverError;

        public event NavigationRootTotalItemCountRetrievedHandler NavigationRootTotalItemCountRetrieved;

        public event DataAccessorErrorHandler NavigationRootTotalItemCountRetrieverError;

        public void RetrieveNavigationGroupList(ISessionManager sessionManager, LocationContext locationContext, NavigationContext navigationContext, bool documentIsTarget, long startIndex, long endIndex, QueryToken queryToken)
        {
            // startIndex and endIndex are captured by the continuation and applied only when the
            // reply arrives.
            Retrieve(sessionManager, locationContext, navigationContext, documentIsTarget, groups => NotifyList(groups, startIndex, endIndex, queryToken));
        }

        public void RetrieveNavigationGroupTotalCount(ISessionManager sessionManager, LocationContext locationContext, NavigationContext navigationContext, bool documentIsTarget, QueryToken queryToken)
        {
            Retrieve(sessionManager, locationContext, navigationContext, documentIsTarget, groups => NotifyTotalCount(groups, queryToken));
        }

        public void RetrieveNavigationGroupTotalCountAndList(ISessionManager sessionManager, LocationContext locationContext, NavigationContext navigationContext, bool documentIsTarget, long startIndex, long endIndex, QueryToken queryToken)
        {
            Retrieve(sessionManager, locationContext, navigationContext, documentIsTarget, groups =>
            {
                // The count is raised before the page, and both come from the same reply, so they
                // agree.
                NotifyTotalCount(groups, queryToken);
                NotifyList(groups, startIndex, endIndex, queryToken);
            });
        }

        /// <summary>
        /// The service offers no count for the root of the navigation tree; the request is answered
        /// with an error.
        /// </summary>
        public void RetrieveNavigationRootTotalItemCount(ISessionManager sessionManager, LocationContext locationContext, NavigationPath navigationPath, bool documentIsTarget, QueryToken queryToken)
        {
            // With no handler attached the request ends silently, and nothing is thrown to the
            // caller.
            if (NavigationRootTotalItemCountRetrieverError != null)
            {
                NavigationRootTotalItemCountRetrieverError(new DataRetrieverException("The navigation root item count is not offered by the web service"));
            }
        }

        private void Retrieve(ISessionManager sessionManager, LocationContext locationContext, NavigationContext navigationContext, bool documentIsTarget, Action<NavigationGroup[]> onRetrieved)
        {
            // The try covers only the synchronous part: argument checks, client creation and
            // starting the call. Failures in the reply are handled in the completion handler.
            try
            {
                if (sessionManager == null || locationContext == null)
                {
                    // This exception is caught below and raised as an error event, so callers
                    // never see it thrown.
                    throw new ArgumentNullException("Cannot retrieve navigation groups with null sessionManager or locationContext in NavigationGroupListDataRetriever");
                }
                // One client per request, so each reply reaches the request that asked for it.
                WebServiceClient webService = WebServiceClient.Create();
                webService.GetNavigationGroupListCompleted += (sender, e) =>
                {
                    Exception error = e.GetWCFClientResultException();
                    // A reply with neither an error nor a result is also turned into an error, so
                    // the continuation always receives a non-null array.
                    if (error == null && e.Result == null)
                    {
                        error = new DataRetrieverException("GetNavigationGroupListCompleted() : result is null");
                    }
                    if (error != null)
                    {
                        NotifyError(new DataRetrieverException("Cannot get navigation group list", error));
                        return;
                    }
                    onRetrieved(e.Result);
                };
                webService.GetNavigationGroupListAsync(locationContext.ChannelId, navigationContext, sessionManager.SecurityToken, documentIsTarget);
            }
            catch (Exception ex)
            {
                NotifyError(ex);
            }
        }

        /// <summary>
        /// Start and end indexes are both inclusive.
        /// </summary>
        private void NotifyList(NavigationGroup[] groups, long startIndex, long endIndex, QueryToken queryToken)
        {
            if (NavigationGroupListRetrieved != null)
            {
                // Example: startIndex 10 and endIndex 19 skip 10 groups and take 10, giving groups
                // 10 to 19. With only 15 groups this gives the last 5, and a start past the end
                // gives an empty array.
                NavigationGroupListRetrieved(groups.Skip((int)startIndex).Take((int)(endIndex - startIndex + 1)).ToArray(), queryToken);
            }
        }

        private void NotifyTotalCount(NavigationGroup[] groups, QueryToken queryToken)
        {
            if (NavigationGroupTotalCountRetrieved != null)
            {
                // The total is the length of the whole reply, not of any page.
                NavigationGroupTotalCountRetrieved(groups.Length, queryToken);
            }
        }

        private void NotifyError(Exception ex)
        {
            if (NavigationGroupListDataRetrieverError != null)
            {
                NavigationGroupListDataRetrieverError(ex);
            }
        }
    }
}
