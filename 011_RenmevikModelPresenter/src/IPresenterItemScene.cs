/*
 * Describes a scene within a parent match. It is a section that owns a multi-view drawing
 * document, persists to the database, and holds segments, device tracks, media and preview paths,
 * and per-view thumbnails. It exposes a data source manager and an image resource manager, and
 * each can be connected to a drawing document.
 */
using Renmevik.Library.Base;
using Renmevik.Model.Data;
using Renmevik.Model.Drawing;
using IDocument = Renmevik.Model.Drawing.IDocument;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// Interface for a scene
    /// </summary>
    public interface IPresenterItemScene : IPresenterItemSection, IMultiViewDrawingDocumentOwner, IPresenterItemPersist
    {
        int ReferenceId { get; }

        // Media
        string MediaRootDir { get; }

        DeviceTrackList DeviceTrackList { get; }

        IPresenterItemMatch ParentMatch { get; }

        ReadOnlyObservableCollection<IPresenterItemSegment> SegmentList { get; }


        IDataSourceManager DataSourceManager { get; }



        IImageResourceManager ImageResourceManager { get; }

        int NormalSegmentCount { get; }
        int AnnotationSegmentCount { get; }

        string MediaPath
        {
            get;
            set;
        }

        string PreviewPath
        {
            get;
            set;
        }

        string PDPreviewPath
        {
            get;
            set;
        }


        #region SegmentCollection Manipulation
        /// <summary>
        /// Returns the insertion index for a position within the segment list that is passed in,
        /// which need not be SegmentList itself.
        /// </summary>
        int GetSegmentInsertionIndexFromPosition(IList<IPresenterItemSegment> segmentList, 
            long position);
        void AddSegment(IPresenterItemSegment piSegment);
        void RemoveSegment(IPresenterItemSegment piSegment);
        #endregion

        #region DeviceTrackCollection Manipulation
        void AddDeviceTrack(Uri videoMedia, MediaProperties videoMediaProperties);
        /// <summary>
        /// Device tracks are addressed either by a media Uri or by a session IMediaInfo, both when
        /// adding and when removing.
        /// </summary>
        void AddDeviceTrack(Session.IMediaInfo mediaInfo, MediaProperties videoMediaProperties);
        void RemoveDeviceTrack(Uri videoMedia);
        void RemoveDeviceTrack(Session.IMediaInfo mediaInfo);
        /// <summary>
        /// Duration updates are keyed by the media Uri and also carry a size offset.
        /// </summary>
        void UpdateDeviceTrackDuration(Uri videoMedia, long duration, long sizeOffset);
        #endregion

        #region Thumbnail Manipulation
        /// <summary>
        /// Thumbnails are indexed by view, and ResetAllThumbnails covers every view instead of a
        /// single index.
        /// </summary>
        string GetThumbnail(int viewIndex);
        void SetThumbnail(int viewIndex, Uri imageMedia);
        void ResetThumbnail(int viewIndex);
        void ResetAllThumbnails();
        #endregion

        // MultiViewDrawingDocument
        void ConnectDataSourceManager(IDocument drawingDocument);
        void ConnectImageResourceManager(IDocument drawingDocument);

        bool HasDefaultName { get; }
    }

    public delegate void SceneListLoadedHandler(List<IPresenterItemScene> piSceneList, object userState);
    public delegate void SceneListLoadErrorHandler(List<IPresenterItemScene> piSceneList, object userState, Exception exception);
}
