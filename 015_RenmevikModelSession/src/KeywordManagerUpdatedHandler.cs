namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the update of a keyword manager.
    /// </summary>
    public delegate void KeywordManagerUpdatedHandler();
}
