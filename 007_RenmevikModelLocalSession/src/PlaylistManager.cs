using System;
using Renmevik.Library.Base;
using Renmevik.Model.Session;

namespace Renmevik.Model.LocalSession
{
	/// <summary>
	/// Playlists are not supported in the local session: there are none and the list is null.
	/// </summary>
	public class PlaylistManager : IPlaylistManager
	{
		#region Public interface

		#region Construction & Cleanup

		#endregion Construction & Cleanup

		#region Methods & Functions

		/// <summary>
		/// Returns true if the session supports playlists and if there is at least one playlist available
		/// </summary>
		public bool HasPlaylists { get { return false; } }

		/// <summary>
		/// Playlists
		/// </summary>
		public PlaylistList PlaylistList { get { return null; } }

		/// <summary>
		/// Load the playlists, channels or distributions
		/// </summary>
		public void LoadPlaylistContext()
		{	
			// There is nothing to load: notify completion to the listener
			if (this.PlaylistContextLoaded != null)
			{
				this.PlaylistContextLoaded();
			}
		}

		/// <summary>
		/// Raised when the playlists (channels or distributions) are loaded
		/// </summary>
		public event PlaylistContextLoadedHandler PlaylistContextLoaded;
		#endregion Methods & Functions

		#endregion Public interface
	}

}
