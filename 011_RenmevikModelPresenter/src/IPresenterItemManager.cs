#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;

using Renmevik.Library.Base;
using Renmevik.Model.Drawing;
using Renmevik.Model.Session;


#endregion Using directives

namespace Renmevik.Model.Presenter
{
	#region Delegates

	/// <summary>
	/// Delegate prototype for PresenterItemCollectionListRetrieved event
	/// </summary>
	/// <remarks>PresenterItemCollectionListRetrievedHandler.</remarks>
	public delegate void PresenterItemCollectionListRetrievedHandler(System.Collections.Generic.IEnumerable<IPresenterItemCollection> presenterItemCollectionList, QueryToken queryToken);

	/// <summary>
	/// Delegate prototype for PresenterItemMatchListDataRetriever.MatchListRetrieved event
	/// </summary>
	/// <remarks>PresenterItemMatchListRetrievedHandler.</remarks>
	public delegate void PresenterItemMatchListRetrievedHandler(System.Collections.Generic.IEnumerable<IPresenterItemMatch> presenterItemMatchList, QueryToken queryToken);

	/// <summary>
	/// Delegate prototype for PresenterItemMatchListDataRetriever.MatchRetrieved event
	/// </summary>
	/// <remarks>PresenterItemMatchRetrievedHandler.</remarks>
	public delegate void PresenterItemMatchRetrievedHandler(IPresenterItemMatch presenterItemMatch, QueryToken queryToken);

    /// <summary>
    /// Delegate prototype for PresenterItemMatchListDataRetriever.MatchTotalCountRetrieved event
    /// </summary>
    /// <remarks>PresenterItemMatchTotalCountRetrievedHandler.</remarks>
    public delegate void PresenterItemMatchTotalCountRetrievedHandler(long presenterItemMatchTotalCount, QueryToken queryToken);

	/// <summary>
	/// Delegate prototype for PresenterItemSegmentListDataRetriever.PresenterItemSegmentTotalCountRetrieved event
	/// </summary>
	/// <remarks>PresenterItemSegmentTotalCountRetrievedHandler.</remarks>
	public delegate void PresenterItemSegmentTotalCountRetrievedHandler(long presenterItemSegmentTotalCount, QueryToken queryToken);

	/// <summary>
	/// Delegate prototype for PresenterItem Added event
	/// </summary>
	/// <remarks>PresenterItemAddedHandler.</remarks>
	public delegate void PresenterItemMatchAddedHandler(IPresenterItemMatch presenterItemMatch);
	public delegate void PresenterItemAddedHandler(IPresenterItem presenterItem);

	public delegate void PresenterItemMovedHandler(IPresenterItem presenterItem, int oldIndex, int newIndex);
	public delegate void PresenterItemRemovedHandler(IPresenterItem presenterItem, int index);

	public delegate void PresenterItemMatchRemovedHandler(IPresenterItemMatch presenterItemMatch, int index);

	public delegate void PresenterItemUpdatedHandler(IPresenterItem presenterItem);
	public delegate void PresenterItemPropertiesUpdatedHandler(IPresenterItem presenterItem, Exception exception, string[] updatedProperties);

	public delegate void PresenterItemMatchMovedToHandler( IPresenterItemMatch presenterItemMatch, IPresenterItemCollection fromCollection, IPresenterItemCollection toCollection );
	/// <summary>
	/// movedNotCopied is true for a move and false for a copy. One event covers both cases.
	/// </summary>
	public delegate void PresenterItemMatchListMovedHandler( System.Collections.Generic.IEnumerable<IPresenterItemMatch> movedMatchlist, bool movedNotCopied, QueryToken queryToken );
	/// <summary>
	/// Besides the removed matches, the handler receives the matches left without a collection by
	/// the removal.
	/// </summary>
	public delegate void PresenterItemMatchListRemovedHandler(System.Collections.Generic.IEnumerable<IPresenterItemMatch> removedMatchlist, System.Collections.Generic.IEnumerable<IPresenterItemMatch> orphanMatchlist, QueryToken queryToken);
	/// <summary>
	/// Split into deleted and not deleted, so a partial failure still reports both sets.
	/// </summary>
	public delegate void PresenterItemMatchListDeletedHandler(System.Collections.Generic.IEnumerable<IPresenterItemMatch> deletedMatchlist, System.Collections.Generic.IEnumerable<IPresenterItemMatch> notDeletedMatchlist, QueryToken queryToken);
    /// <summary>
    /// promoted gives the direction applied to every match in the list.
    /// </summary>
    public delegate void PresenterItemMatchListPromotedHandler(System.Collections.Generic.IEnumerable<IPresenterItemMatch> promotedMatchlist, bool promoted, QueryToken queryToken);
	public delegate void PresenterItemMatchListKeywordUpdatedHandler(int numberOfMatchModified, QueryToken queryToken);

	/// <summary>
	/// Delegate prototype for PresenterItemSegmentListDataRetriever.PresenterItemSegmentListRetrieved event
	/// </summary>
	/// <remarks>PresenterItemSegmentListRetrievedHandler.</remarks>
	public delegate void PresenterItemSegmentListRetrievedHandler(System.Collections.Generic.IEnumerable<IPresenterItemSegment> presenterItemSegmentList, QueryToken queryToken);


	/// <summary>
	/// Delegate prototype for PresenterItemPlaylistListDataRetriever event
	/// </summary>
	/// <remarks>PresenterItemPlaylistListRetrievedHandler.</remarks>
	public delegate void PresenterItemPlaylistListRetrievedHandler(System.Collections.Generic.IEnumerable<IPlaylistBase> presenterItemPlaylistList, long totalCount, QueryToken queryToken);

	#endregion Delegates
    
    #region ISmartPlaylist interface
    
    /// <summary>
    /// newSections holds only the sections added by this grow, at the position given.
    /// </summary>
    public delegate void PlaylistGrownHandler(IPlaylistBase playlist, 
		List<IPlaylistSection> newSections, PlaylistGrowPosition growPosition);
    
	public delegate void PlaylistGrowFailedHandler(IPlaylistBase playlist);
	
	/// <summary>
	/// The "All" members grow with every remaining item rather than one page. NoChanges and Refresh
	/// report outcomes, not directions.
	/// </summary>
	public enum PlaylistGrowPosition
	{
		Invalid,
		FrontOfList,
		FrontOfListAll,
		EndOfList,
		EndOfListAll,
		FirstPageThenAll,
		NoChanges,
		Refresh,

		// Names the smart playlist reads for the same positions.
		None = Invalid,
		Beginning = FrontOfList,
		Start = FrontOfListAll,
		Middle = EndOfList,
		End = EndOfListAll,
		Around = FirstPageThenAll
	}

    public interface ISmartPlaylist : IPlaylistBase, IPresenterItemDocument
    {
        bool DocumentIsTarget
        {
            get;
        }

		/// <summary>
		/// Page size used by GrowAsync for the non-"All" positions.
		/// </summary>
		long ItemsPerPage
		{
			get;
			set;
		}

		bool AllItemsRetrieved
		{
			get;
		}
		
		bool IsAddingItems
		{
			get;
			set;
		}

		bool IsGrowable
		{
			get;
		}

		/// <summary>
		/// Checked before GrowAsync. Results arrive through PlaylistGrownHandler, and failures
		/// through PlaylistGrowFailedHandler.
		/// </summary>
		bool CanGrow(PlaylistGrowPosition growPosition);

		void GrowAsync(PlaylistGrowPosition growPosition);
    }
    
    #region Sort order application
    
    /// <summary>
    /// Lists the available types of sort order to be applied to playlists
    /// </summary>
    public enum PlaylistSortOrder
    {
        /// <summary>
        /// Sorted in alphabetical order (default )
        /// </summary>
        AZ,
        
        /// <summary>
        /// Sorted in reverse alphabetical order 
        /// </summary>
        ZA,
        
        /// <summary>
        /// Sorted in creation order with the most recent items aplying first
        /// </summary>
        MostRecent,
        
        /// <summary>
        /// Sorted in creation order with the least recent items aplying first
        /// </summary>
        LeastRecent,
        
        /// <summary>
        /// Sorted in last modified order with the most recent items aplying first
        /// </summary>
        LastModified,
        
        /// <summary>
        /// Sorted in last modified order with the least recently modified items aplying first
        /// </summary>
        FirstModified
    }
    
    #endregion Sort order application

    #endregion ISmartPlaylist interface

    #region IPresenterItem definition

	/// <summary>
	/// Flag values are powers of two, so item kinds combine, e.g. Match | Scene = 12.
	/// </summary>
	[Flags] 
	public enum PresenterItemTypeEnum
	{
		Channel = 1,
		Collection = 2,
		Match = 4,
        Scene = 8,
        Segment = 16, 
	}

	/// <summary>
	/// Flags combine to invalidate several lists in one call, e.g. 2 | 8 = 10 for match and segment
	/// keywords.
	/// </summary>
	[Flags] 
	public enum PresenterItemInvalidateEnum
	{
		UserDependentData = 1,
		MatchKeywordList = 2,
		SceneKeywordList = 4,
		SegmentKeywordList = 8,
		AudioCommentList = 16,
	}

	/// <summary>
	/// Match and tagging values start at 0x1000. MatchAll is a
	/// single bit of its own, not the union of the other Match values.
	/// </summary>
	[Flags] 
	public enum PresenterItemPropertyEnum
	{
		Name = 0x0001,
		Description = 0x0002,
		KeywordList = 0x0004,
		CueIn = 0x0008,
		CueOut = 0x0010,
		TotalViewCount = 0x0020,
		DrawingDocument = 0x0040,
		Color = 0x0080,
		MatchCustomOrderIndex = 0x1000,
		MatchIsPromoted = 0x2000,
		MatchIsFavorite = 0x4000,
		MatchAll = 0x8000,
        MatchAddScene = 0x10000,
        MatchAddSegment = 0x20000,
		TaggingTemplateAll = 0x40000,
		TagginPanel = 0x80000,
		Thumbnail = 0x0100,
		WebUrl = 0x0200,
		Lexicon = 0x0400,
		LexiconChanged = 0x0800,

		// Names the view models read for the same properties.
		Keywords = KeywordList,
		IsFavorite = MatchIsFavorite,
		Content = TagginPanel,
		TaggingTemplate = TagginPanel,
		PresenterTaggingTemplatePropertyMask = TaggingTemplateAll,
		DocumentNamedTemplateAllProperties = TaggingTemplateAll,
	}

	#endregion IPresenterItem definition

    #region PresenterItemManager

    #region IPresenterItemStatusInfo

	/// <summary>
	/// Plain values, not flags, so an item reports one status at a time.
	/// </summary>
	public enum PresenterItemStatusInfoEnum
	{
		MissingMedia = 1,
		ImportingMedia = 2,
		Uploading = 3,
		Downloading = 4,
		RecordingMedia = 5,
		DocumentFinalized = 6,
	}

    public interface IPresenterItemStatusInfo : INotifyPropertyChanged
    {
        PresenterItemStatusInfoEnum StatusInfo
        {
            get;
        }

        /// <summary>
        /// Progress as a percentage. It raises PropertyChanged so bound views can update.
        /// </summary>
        double ProgressPercent
        {
            get;
        }
    }

    #endregion IPresenterItemStatusInfo

	#region PresenterItemJobManager

	/// <summary>
	/// Define the jop type
	/// </summary>
	/// <remarks>These values must defined the jobs execution priorities</remarks>
	/// <seealso cref="PresenterItemJobState"/>
	public enum PresenterItemJobType
	{
		/// <summary>
		/// Undefined state
		/// </summary>
		Undefined,
		/// <summary>
		/// Download media
		/// </summary>
		SynchronizationMediaDownload, // Must be highest priority. No job can run until downloads are finished.
		/// <summary>
		/// Delete media previously been downloaded
		/// </summary>
		SynchronizationMediaDelete,
		/// <summary>
		/// Recreate a local document object after been downloaded
		/// </summary>
		SynchronizationLocalCreate,
		/// <summary>
		/// Recreate a remote document object in synchronization mode
		/// </summary>
		SynchronizationRemoteCreate,
		/// <summary>
		/// Update a local document object in synchronization mode
		/// </summary>
		SynchronizationLocalUpdate,
		/// <summary>
		/// Update a remote document object in synchronization mode
		/// </summary>
		SynchronizationRemoteUpdate,
		/// <summary>
		/// Delete a local document object in synchronization mode
		/// </summary>
		SynchronizationLocalDelete,
		/// <summary>
		/// Delete a remote document object in synchronization mode
		/// </summary>
		SynchronizationRemoteDelete,
		/// <summary>
		/// Export the document 
		/// </summary>
		Export,
		/// <summary>
		/// Import the document 
		/// </summary>
		Import,
	}

	/// <summary>
	/// Define the job state
	/// </summary>
	/// <remarks>These values must follow the jobs state logical order as PresenterItemJobEventArgs delegates are executed in the order these states are defined</remarks>
	/// <seealso cref="PresenterItemJobType"/>
	public enum PresenterItemJobState
	{
		/// <summary>
		/// Undefined state
		/// </summary>
		Undefined,
		/// <summary>
		/// Pending state
		/// </summary>
		Pending,
		/// <summary>
		/// Running state
		/// </summary>
		Running,
		/// <summary>
		/// Paused state
		/// </summary>
		Paused,
		/// <summary>
		/// Cancelled state
		/// </summary>
		Cancelled,
		/// <summary>
		/// Completed state
		/// </summary>
		Completed,
		/// <summary>
		/// Error state
		/// </summary>
		Error,
	}

	#endregion PresenterItemJobManager 
    #endregion PresenterItemManager
}
