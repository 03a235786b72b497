namespace Renmevik.Library.Web
{
    /// <summary>
    /// What a new static playlist item is created from.
    /// </summary>
    public class NewStaticPlaylistItemCreationInfo
    {
    }
}
