using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// One level of a navigation tree definition.
    /// </summary>
    [DataContract]
    public class NavigationTreeDefinitionItem
    {
        /// <summary>
        /// The keywords a level lists: those of the documents or of the segments.
        /// </summary>
        [DataContract]
        public enum SearchSourceEnum
        {
            [EnumMember]
            OriginalDocumentKeyword,
            [EnumMember]
            OriginalSegmentKeyword,
        }

        /// <summary>
        /// The keyword whose values the level lists.
        /// </summary>
        [DataMember]
        public Keyword Level { get; set; }

        [DataMember]
        public SearchSourceEnum SearchSource { get; set; }

        /// <summary>
        /// What a search at this level lists.
        /// </summary>
        [DataContract]
        public enum SearchResultTypeEnum
        {
            [EnumMember]
            Document,

            [EnumMember]
            Segment,
        }
    }
}
