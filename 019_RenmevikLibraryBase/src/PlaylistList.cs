namespace Renmevik.Library.Base
{
    /// <summary>
    /// The playlists of a session.
    /// </summary>
    public class PlaylistList
    {
    }
}
