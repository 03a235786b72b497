using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// A keyword offered as a filter.
    /// </summary>
    [DataContract]
    public class FilteringKeyword
    {
        [DataMember]
        public Keyword Keyword { get; set; }

        /// <summary>
        /// Orders by keyword.
        /// </summary>
        public int CompareTo(FilteringKeyword other)
        {
            return this.Keyword.CompareTo(other.Keyword);
        }
    }
}
