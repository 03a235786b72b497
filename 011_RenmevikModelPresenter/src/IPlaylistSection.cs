/*
 * Describes a playlist section: a presenter item that owns a multi-view drawing document and has a
 * parent playlist, a read-only observable list of sectors, and a scene.
 */
using Renmevik.Library.Base;
using Renmevik.Model.Drawing;
using System.Collections.ObjectModel;

namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// Interface for a playlist section
    /// </summary>
    public interface IPlaylistSection : IPresenterItem, IPresenterItemSection, IMultiViewDrawingDocumentOwner
    {
        IPlaylistBase ParentPlaylist { get; }

        ReadOnlyObservableCollection<IPlaylistSector> PlaylistSectorList { get; }


        IPresenterItemScene Scene { get; }
    }
}
