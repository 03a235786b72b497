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
        public KeywordFilter(IFilter.FilterSourceFlags filterSource)
            : this(new List<KeywordFilterItem>(), filterSource)
        {
        }

        /// <summary>
        /// The filter keeps its own list of the given items.
        /// </summary>
        public KeywordFilter(List<KeywordFilterItem> keywordFilterItemList, IFilter.FilterSourceFlags filterSource)
        {
            this.KeywordFilterItemList = new List<KeywordFilterItem>(keywordFilterItemList);
            this.FilterSource = filterSource;
        }

        [DataMember]
        public List<KeywordFilterItem> KeywordFilterItemList { get; set; }

        [DataMember]
        public IFilter.FilterSourceFlags FilterSource { get; set; }

        /// <summary>
        /// The keywords of the items that use the given predicate.
        /// </summary>
        /// <summary>
        /// Copies of the items, sharing nothing with them.
        /// </summary>
        public IEnumerable<KeywordFilterItem> GetClonedKeywordFilterItemList()
        {
            return this.KeywordFilterItemList.Select(item => new KeywordFilterItem(new Keyword(item.Keyword)) { Predicate = item.Predicate }).ToList();
        }

        public IEnumerable<Keyword> GetKeywordListToFilter(KeywordFilterItem.PredicateEnum predicate)
        {
            return this.KeywordFilterItemList.Where(item => item.Predicate == predicate).Select(item => item.Keyword);
        }
    }
}
