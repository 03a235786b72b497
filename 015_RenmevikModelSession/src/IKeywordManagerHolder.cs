using System.ComponentModel;

using Renmevik.Library.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Keyword manager handler.
    /// </summary>
    public interface IKeywordManagerHolder : INotifyPropertyChanged, IKeywordManagerDataRetriever, IKeywordManagerDataUpdater
    {
        /// <summary>
        /// Gets the document keyword manger.
        /// </summary>
        KeywordManager DocumentKeywordManager { get; }

        /// <summary>
        /// Gets the segment keyword manger.
        /// </summary>
        KeywordManager SegmentKeywordManager { get; }
        
        /// <summary>
        /// Gets the document keyword manager.
        /// </summary>
        /// <returns>A value indicating whether it is readable or not.</returns>
        bool GetDocumentKeywordManager();

        /// <summary>
        /// Gets the segment keyword manager.
        /// </summary>
        /// <returns>A value indicating whether it is readable or not.</returns>
        bool GetSegmentKeywordManager();

        /// <summary>
        /// Raised when <see cref="DocumentKeywordManager"/> or <see cref="SegmentKeywordManager"/> has been updated.
        /// </summary>
        event KeywordUpdatedHandler KeywordUpdated;
    }
}
