namespace Renmevik.Library.Base
{
    /// <summary>
    /// A file attached to a document.
    /// </summary>
    public class FileDescriptionItem
    {
        public string FilePath { get; set; }
    }
}
