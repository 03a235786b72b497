namespace Renmevik.Library.Web
{
    /// <summary>
    /// The static playlist item the server created.
    /// </summary>
    public class NewStaticPlaylistItemCreatedInfo
    {
    }
}
