using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// The filters applied to a search.
    /// </summary>
    [DataContract]
    public class FilterContext
    {
        [DataMember]
        public IFilter[] Filters { get; set; }

        /// <summary>
        /// The first keyword filter on the given source, or null.
        /// </summary>
        public KeywordFilter GetKeywordFilter(IFilter.FilterSourceFlags filterSource)
        {
            if (this.Filters == null)
            {
                return null;
            }
            foreach (IFilter filter in this.Filters)
            {
                KeywordFilter keywordFilter = filter as KeywordFilter;
                if (keywordFilter != null && (keywordFilter.FilterSource & filterSource) != 0)
                {
                    return keywordFilter;
                }
            }
            return null;
        }

        public bool HasFilter
        {
            get { return this.Filters != null && this.Filters.Length > 0; }
        }
    }
}
