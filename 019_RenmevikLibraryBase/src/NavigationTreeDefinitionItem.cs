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
