namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the retrieval of the navigation tree definition list.
    /// </summary>
    public delegate void NavigationTreeDefinitionListRetrievedHandler();
}
