using Renmevik.Library;
using Renmevik.Library.Base;
using Renmevik.Library.Common;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Provides playlists of documents.
    /// </summary>
    public interface IPlaylistManager
    {
        /// <summary>
        /// Gets a value indicating whether it has playlists.
        /// </summary>
        bool HasPlaylists { get; }

        /// <summary>
        /// Gets the playlist list.
        /// </summary>
        PlaylistList PlaylistList { get; }

        /// <summary>
        /// Loads the playlist context.
        /// </summary>
        void LoadPlaylistContext();

        /// <summary>
        /// Event raised when the playlist context is loaded (e.g. after a login or a collection change).
        /// </summary>
        event PlaylistContextLoadedHandler PlaylistContextLoaded;
    }
}
