namespace Renmevik.Library.Base
{
    /// <summary>
    /// A library document (match, playlist, storyboard).
    /// </summary>
    public interface IDocument
    {
        /// <summary>
        /// A copy sharing nothing with this document.
        /// </summary>
        Document GetBaseDeepCopy();
    }
}
