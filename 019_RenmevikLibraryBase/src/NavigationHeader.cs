using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// The header of a navigation tree level.
    /// </summary>
    [DataContract]
    public class NavigationHeader
    {
        /// <summary>
        /// What a navigation level browses by.
        /// </summary>
        public enum NavigationSourceEnum
        {
            Keyword,
            ExtraData,
            Document,
            Segment = Keyword,
        }
    }
}
