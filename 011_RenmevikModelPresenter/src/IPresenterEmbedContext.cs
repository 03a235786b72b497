/*
 * Reports whether embedded playlists exist, lists them, and builds an embed preview URL from an
 * identifier, a width and a height.
 */
using Renmevik.Library.Base;

namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// Presenter embed context
    /// </summary>
    public interface IPresenterEmbedContext
	{
		bool HasEmbeddedPlaylists { get; }
		PlaylistList EmbeddedPlaylistList { get; }
		string BuildEmbedPreviewUrl(string embedCodeIdentifier, int width, int height);
	}
}
