namespace Renmevik.Model.Session
{
    /// <summary>
    /// Filtering keyword type.
    /// </summary>
    public enum FilteringKeywordTypeEnum
    {
        /// <summary>
        /// Document filtering keyword.
        /// </summary>
        DocumentFilteringKeyword,

        /// <summary>
        /// Segment filtering keyword.
        /// </summary>
        SegmentFilteringKeyword,

        Document = DocumentFilteringKeyword,

        Segment = SegmentFilteringKeyword,
    }
}
