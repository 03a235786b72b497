#region Using directives

using System;
using System.ComponentModel;

using Renmevik.Library.Base;
using Renmevik.Library.Web;

using Renmevik.Model.Drawing;
using Renmevik.Model.Session;
using Renmevik.Model.Tagging;

#endregion

namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// Segment types
    /// </summary>
    public enum SegmentTypeEnum
    {
        /// <summary>
        /// -1 stands for no type, so 0 can remain the normal segment.
        /// </summary>
        None = -1,
        Normal = 0,
        Annotation = 1,
    }

    /// <summary>
    /// Required Interface definition for Presenter Item Segment
    /// </summary>
    public interface IPresenterItemSegment :
    IPresenterItem,
    ICloneable,
    IPresenterItemState,
    INotifyPropertyChanged,
    IPresenterItemKeyword,
    IPresenterItemSector,
    IMultiViewDrawingDocumentOwner,
    IPresenterItemPersist
    {
        int ReferenceId
        {
            get;
        }
        
        /// <summary>
        /// Gets the presenter item scene that contains this segment or null none
        /// </summary>
        IPresenterItemScene ParentScene
        {
            get;
        }

        /// <summary>
        /// Gets set the segment type
        /// </summary>
        SegmentTypeEnum SegmentType
        {
            get;
            set;
        }

        /// <summary>
        /// Reads SegmentType. Kept so callers do not compare enum values themselves.
        /// </summary>
        bool IsNormalSegment
        {
            get;
        }

        /// <summary>
        /// Gets a bool indicating if this segment is an annotation
        /// </summary>
        bool IsAnnotationSegment
        {
            get;
        }

        /// <summary>
        /// Read-only. It changes only through IncrementTotalViewCount, which can also write to the
        /// database.
        /// </summary>
        int TotalViewCount
        {
            get;
        }

        /// <summary>
        /// Increments the available view count
        /// </summary>
        /// <param name="updateDB">True if database should be updated</param>
        void IncrementTotalViewCount(bool updateDB);

        // Thumbnails
        string GetThumbnail(int viewIndex);
        /// <summary>
        /// Thumbnails and drawing images are kept per view index. The ResetAll methods clear every
        /// view at once.
        /// </summary>
        void SetThumbnail(int viewIndex, Uri imageMedia);
        void ResetThumbnail(int viewIndex);
        void ResetAllThumbnails();

        // Drawing images
        string GetDrawingImage(int viewIndex);
        void SetDrawingImage(int viewIndex, Uri imageMedia);
        void ResetDrawingImage(int viewIndex);
        void ResetAllDrawingImages();

        bool HasDefaultName
        {
            get;
        }

        /// <summary>
        /// Pair with HasColor and ResetColor to tell an explicit color from none.
        /// </summary>
        ColorTag Color
        {
            get;
            set;
        }

        void ResetColor();

        bool HasColor
        {
            get;
        }

    }

    /// <summary>
    /// Each entry pairs a keyword list with the segment id it belongs to, since the request takes
    /// several ids at once.
    /// </summary>
    public delegate void SegmentsKeywordListRetrievedHandler(IPresenterItemSegmentListDataRetriever sender, KeywordListWithId[] segmentKeywordsWithIds);
    public delegate void SegmentsKeywordListRetrieverErrorHandler(IPresenterItemSegmentListDataRetriever sender, Exception ex);

    /// <summary>
    /// Required Interface definition for the retrieval of presenter item segment lists
    /// </summary>
    public interface IPresenterItemSegmentListDataRetriever
    {
        /// <summary>
        /// Page bounds are long here, while the tagging-template retriever takes int.
        /// </summary>
        void RetrievePresenterItemSegmentList(ISessionManager sessionManager, ILocationManager locationManager, SearchContext searchContext, long startIndex, long endIndex, QueryToken queryToken);

        event PresenterItemSegmentListRetrievedHandler PresenterItemSegmentListRetrieved;

        void RetrievePresenterItemSegmentTotalCount(ISessionManager sessionManager, ILocationManager locationManager, SearchContext searchContext, QueryToken queryToken);

        event PresenterItemSegmentTotalCountRetrievedHandler PresenterItemSegmentTotalCountRetrieved;

        /// <summary>
        /// Delivers both results through the count and list events, with the same queryToken.
        /// </summary>
        void RetrievePresenterItemSegmentTotalCountAndList(ISessionManager sessionManager, ILocationManager locationManager, SearchContext searchContext, long startIndex, long endIndex, QueryToken queryToken);

        event DataAccessorErrorHandler PresenterItemSegmentListDataRetrieverError;

        /// <summary>
        /// Results come through SegmentsKeywordListRetrieved. Errors use their own handler, not
        /// DataAccessorErrorHandler.
        /// </summary>
        void RetrieveSegmentsKeywordList(ISessionManager sessionManager, long[] segmentIdList);

        event SegmentsKeywordListRetrievedHandler SegmentsKeywordListRetrieved;

        event SegmentsKeywordListRetrieverErrorHandler SegmentsKeywordListRetrieverError;
    }
}
