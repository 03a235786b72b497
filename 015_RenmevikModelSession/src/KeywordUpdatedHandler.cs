namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the update of a keyword.
    /// </summary>
    public delegate void KeywordUpdatedHandler();
}
