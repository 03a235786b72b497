using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// The filters applied to a search.
    /// </summary>
    [DataContract]
    public class FilterContext : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Replaces the keyword filters by those given; empty ones are dropped. The other filters
        /// stay. Listeners hear that the filter (as shown formatted) changed.
        /// </summary>
        public void ReplaceAllKeywordFilter(List<KeywordFilter> keywordFilterList)
        {
            List<IFilter> filters = new List<IFilter>();
            if (this.Filters != null)
            {
                filters.AddRange(System.Array.FindAll(this.Filters, filter => !(filter is KeywordFilter)));
            }
            filters.AddRange(keywordFilterList.FindAll(filter => filter.KeywordFilterItemList.Count > 0));
            this.Filters = filters.ToArray();
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs("FormattedFilter"));
            }
        }

        public void ReplaceAllKeywordFilter(KeywordFilter keywordFilter)
        {
            ReplaceAllKeywordFilter(new List<KeywordFilter> { keywordFilter });
        }

        /// <summary>
        /// True when a keyword filter on the given source is applied.
        /// </summary>
        public bool HasKeywordFilterSource(IFilter.FilterSourceFlags filterSource)
        {
            return GetKeywordFilter(filterSource) != null;
        }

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
