namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the retrieval of the total count of navigation groups.
    /// </summary>
    public delegate void NavigationGroupTotalCountRetrievedHandler(long totalCount, QueryToken queryToken);
}
