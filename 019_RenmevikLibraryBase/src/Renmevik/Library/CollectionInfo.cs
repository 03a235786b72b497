namespace Renmevik.Library
{
    /// <summary>
    /// Description of a local collection.
    /// </summary>
    public class CollectionInfo
    {
    }
}
