using Renmevik.Model.Drawing;
using System.Collections.ObjectModel;

namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// Interface for presenter item that are documents.
    /// </summary>
    public interface IPresenterItemDocument : IPresenterItem
    {
        /// <summary>
        /// Sections in document order; a match uses scenes as its sections.
        /// </summary>
        ReadOnlyObservableCollection<IPresenterItemSection> SectionList { get; }

        int SectorCount { get; }

        /// <summary>
        /// True when the document has no media of its own.
        /// </summary>
        bool IsMedialess { get; }

        bool AreAllSegmentKeywordsRetrieved { get; }

        // MultiView Drawing Document
        IDocument DrawingDocument { get; set; }
        /// <summary>
        /// Tells whether a drawing document is attached before DrawingDocument is read.
        /// </summary>
        bool HasDrawingDocument { get; }

        // Async operation section
        void SetThumbnailPosition(IPresenterItemSection section, long videoPosition);
    }
}
