/*
 * Describes one playlist sector, which wraps a presenter item, links to its parent section, and
 * keeps a settable index within the parent playlist.
 */
using Renmevik.Library.Base;
using Renmevik.Model.Drawing;

namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// Interface for a playlist sector
    /// </summary>
    public interface IPlaylistSector : IPresenterItem, IPresenterItemSector, IMultiViewDrawingDocumentOwner
    {
        IPlaylistSection ParentPlaylistSection { get; }
        IPresenterItem PresenterItem { get; }

        int IndexInParentPlaylist { get; set; }

    }
}
