namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the retrieval of a keyword manager.
    /// </summary>
    public delegate void KeywordManagerRetrievedHandler();
}
