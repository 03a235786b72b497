/*
 * Describes a playlist document with read-only observable sections, a total item count, and
 * lookups that map a presenter item or a content reference to a sector. It also raises Grown and
 * GrowFailed events.
 */
using Renmevik.Library.Base;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// Interface for IPlaylist
    /// </summary>
    public interface IPlaylistBase : IPresenterItemDocument
    {
        ReadOnlyObservableCollection<IPlaylistSection> PlaylistSectionList { get; }


        event PlaylistGrownHandler Grown;
        event PlaylistGrowFailedHandler GrowFailed;

        int TotalItemsCount { get; }

        IPlaylistSector FindPlaylistSectorFromPresenterItem(IPresenterItem presenterItem);
        IPlaylistSector FindPlaylistSectorFromContentReference(DCPReference contentReference);
        IPlaylistSector FindPlaylistSectorFromWrappedContentReference(DCPReference contentReference);

        /// <summary>
        /// Takes the items to add, a grow position, and two flags that choose whether missing match
        /// infos and missing scene and segment infos are retrieved.
        /// </summary>
        void AddPresenterItems(List<IPresenterItem> presenterItems, PlaylistGrowPosition growPosition, bool retrieveMissingMatchInfos, bool retrieveMissingSceneAndSegmentInfos);
    }
}
