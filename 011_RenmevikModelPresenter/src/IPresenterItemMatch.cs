using System.Collections.Generic;
using Renmevik.Library.Base;
using System;
using System.Collections.ObjectModel;
using System.IO;

namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// Interface for a Match
    /// </summary>
    public interface IPresenterItemMatch : IPresenterItemDocument, IPresenterItemKeyword,
        IPresenterItemPersist
    {
        /// <summary>
        /// Main collection; OwnerCollectionList holds every collection that contains the match.
        /// </summary>
        IPresenterItemCollection ParentCollection { get; }
        ObservableCollection<IPresenterItemCollection> OwnerCollectionList { get; }

        ReadOnlyObservableCollection<IPresenterItemScene> SceneList { get; }

        /// <summary>
        /// SegmentCount covers both normal and annotation segments.
        /// </summary>
        int SegmentCount { get; }
        int NormalSegmentCount { get; }
        int AnnotationSegmentCount { get; }

        // When 'isContainerForStoryboard' (in association with GlobalCache implementation),
        // a direct storyboard having the same content reference is looked for it'd exist
        // and used as the presenter item to render in the presenterview
        bool IsContainerForStoryboard { get; set; }

        bool IsTrailer { get; }

        /// <summary>
        /// Trailer text; IsTrailer is read only.
        /// </summary>
        string Trailer { get; set; }

        /// <summary>
        /// Total video length across the scenes.
        /// </summary>
        long OverallVideoDuration { get; set; }

        int TotalViewCount { get; }

        DCPReference TaggingTemplateReference { get; set; }

        bool IsFavorite { get; set; }

        bool IsPromoted { get; set; }

        bool HasPublicReadAccess { get; set; }

        /// <summary>
        /// DownloadFileCount is settable, so it may differ from the list size before the list is
        /// loaded.
        /// </summary>
        int DownloadFileCount { get; set; }

        ObservableCollection<DownloadFileInfo> DownloadFileList { get; set; }

        int AttachedFileCount { get; set; }

        ObservableCollection<DownloadFileInfo> AttachedFileList { get; set; }

        /// <summary>
        /// True while owner collections are still being fetched.
        /// </summary>
        bool IsRetrievingOwnerCollectionList { get; }

        void AddOwner(IPresenterItemCollection ownerToAdd);

        void RemoveOwner(IPresenterItemCollection ownerToRemove);

        /// <summary>
        /// Takes a local file; RemoveAttachedFile uses the server-side file info.
        /// </summary>
        void AddAttachedFile(FileInfo localFile);

        void RemoveAttachedFile(DownloadFileInfo fileInfo, bool updateDB);

        /// <summary>
        /// With updateDB false only the local count changes.
        /// </summary>
        void IncrementTotalViewCount(bool updateDB);

        ObservableCollection<IPresenterItemStatusInfo> StatusInfoList { get; }

        /// <summary>
        /// Status of a running job such as upload, or null when none is set.
        /// </summary>
        IPresenterItemJobStatus JobStatus { get; set; }

        void AddScene(IPresenterItemScene piScene);
        /// <summary>
        /// This overload also adds the scene's first video track.
        /// </summary>
        void AddScene(IPresenterItemScene piScene, Uri videoMedia, MediaProperties videoMediaProperties);

        void RemoveScene(IPresenterItemScene piScene);

        void SetThumbnail(Uri imageMedia);
        void ResetThumbnail();

        string MediaRootDir { get; }

        /// <summary>
        /// Deletes the whole match; DeleteSegment removes a single segment.
        /// </summary>
        void DeleteMatch();

        void DeleteSegment(IPresenterItemSegment piSegment);

        long OverallMediaSizeInBytes { get; }

        /// <summary>
        /// Tells whether the name still equals the factory default.
        /// </summary>
        bool HasDefaultName { get; }

        #region Serialization support interface

        /// <summary>
        /// Serialized form of the match, used for saving and restoring.
        /// </summary>
        string ExternalSerialization { get; set; }
        #endregion
        /// <summary>
        /// LoadMatch and UnloadMatch load and release the match content.
        /// </summary>
        void LoadMatch();
        void UnloadMatch();

        /// <summary>
        /// Returns whether loading succeeded.
        /// </summary>
        bool LoadDocument();

        #region Data lock - remote and local
        /// <summary>
        /// Call ReleaseLock after each AquireLock.
        /// </summary>
        void AquireLock();
        void ReleaseLock();
        bool IsLocked { get; set; }

        /// <remarks>
        /// As a remote locking (via an api call, async call that belongs to the architecture of editionstatedata)
        /// can't be used due to the required support in the calling methods (add child, select...), a pseudo
        /// local lock is added until the end of this architecture support is done (add child, select...)
        /// insofar, the lock services are used with the "2" appended in their name
        /// </remarks>
        bool TryAcquireLock2();
        /// <summary>
        /// Release after each successful TryAcquireLock2.
        /// </summary>
        void ReleaseLock2();
        bool IsLocked2 {get;}
        #endregion

        /// <summary>
        /// True when the media files sit on the device.
        /// </summary>
        bool MediaAreLocal { get; set; }

        /// <summary>
        /// With duplicate true the match is copied rather than moved.
        /// </summary>
        void MoveToCollection(long fromCollectionId, long toCollectionId, bool duplicate);

        /// <summary>
        /// notify decides whether change notifications are raised.
        /// </summary>
        void ResetMatch(bool notify);
        void Rollback(bool notify);
    }

    /// <summary>
    /// Load error handlers still pass the list and userState, so a caller can tell which request
    /// failed.
    /// </summary>
    public delegate void MatchListLoadedHandler(List<IPresenterItemMatch> piMatchList, object userState);
    public delegate void MatchListLoadErrorHandler(List<IPresenterItemMatch> piMatchList, object userState, Exception exception);
    public delegate void MatchLoadedHandler(IPresenterItemMatch piMatch, object userState);
    public delegate void MatchLoadErrorHandler(IPresenterItemMatch piMatch, object userState, Exception exception);
    public delegate void SegmentListLoadedHandler(List<IPresenterItemSegment> piSegmentList, object userState);
    public delegate void SegmentListLoadErrorHandler(List<IPresenterItemSegment> piSegmentList, object userState, Exception exception);
}
