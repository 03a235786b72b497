using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// A filter on the keywords of documents or segments.
    /// </summary>
    [DataContract]
    public class KeywordFilter : IFilter
    {
        public KeywordFilter(List<KeywordFilterItem> keywordFilterItemList, IFilter.FilterSourceFlags filterSource)
        {
            this.KeywordFilterItemList = keywordFilterItemList;
            this.FilterSource = filterSource;
        }

        [DataMember]
        public List<KeywordFilterItem> KeywordFilterItemList { get; set; }

        [DataMember]
        public IFilter.FilterSourceFlags FilterSource { get; set; }

        /// <summary>
        /// The keywords of the items that use the given predicate.
        /// </summary>
        public IEnumerable<Keyword> GetKeywordListToFilter(KeywordFilterItem.PredicateEnum predicate)
        {
            return this.KeywordFilterItemList.Where(item => item.Predicate == predicate).Select(item => item.Keyword);
        }
    }
}
