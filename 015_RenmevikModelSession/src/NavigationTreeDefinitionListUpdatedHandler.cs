namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the update of the navigation tree definition list.
    /// </summary>
    public delegate void NavigationTreeDefinitionListUpdatedHandler();
}
