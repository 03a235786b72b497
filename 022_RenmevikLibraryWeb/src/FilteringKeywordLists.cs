using Renmevik.Library.Base;

namespace Renmevik.Library.Web
{
    /// <summary>
    /// The filter keywords of documents and of segments, each list sorted.
    /// </summary>
    public class FilteringKeywordLists
    {
        public FilteringKeyword[] DocumentFilteringKeywordList { get; set; }

        public FilteringKeyword[] SegmentFilteringKeywordList { get; set; }
    }
}
