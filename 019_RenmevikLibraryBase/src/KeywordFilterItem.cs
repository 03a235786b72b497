using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// One keyword of a keyword filter.
    /// </summary>
    [DataContract]
    public class KeywordFilterItem
    {
        public enum PredicateEnum
        {
            Should,
            Equal,
            NotEqual,
            StartingBy,
            EndingBy,
        }

        public KeywordFilterItem()
        {
        }

        /// <summary>
        /// An item keeping what equals <paramref name="keyword"/>.
        /// </summary>
        public KeywordFilterItem(Keyword keyword)
        {
            this.Keyword = keyword;
            this.Predicate = PredicateEnum.Equal;
        }

        [DataMember]
        public Keyword Keyword { get; set; }

        [DataMember]
        public PredicateEnum Predicate { get; set; }
    }
}
