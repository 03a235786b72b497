namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the loading of the playlists of the session.
    /// </summary>
    public delegate void PlaylistContextLoadedHandler();
}
