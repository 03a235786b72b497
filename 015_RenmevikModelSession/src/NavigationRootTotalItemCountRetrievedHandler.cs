namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the retrieval of the total count of items at the navigation root.
    /// </summary>
    public delegate void NavigationRootTotalItemCountRetrievedHandler(long totalItemCount, QueryToken queryToken);
}
