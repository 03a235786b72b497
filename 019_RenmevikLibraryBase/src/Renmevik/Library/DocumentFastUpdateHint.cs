namespace Renmevik.Library
{
    /// <summary>
    /// Tells which part of a document changed, so that only that part is written.
    /// </summary>
    public class DocumentFastUpdateHint
    {
    }
}
