using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// The sort order of a search.
    /// </summary>
    [DataContract]
    public class SortingContext
    {
        /// <summary>
        /// The name of the field the results are sorted on.
        /// </summary>
        [DataMember]
        public string Field { get; set; }

        [DataMember]
        public bool Descending { get; set; }

        public override bool Equals(object obj)
        {
            SortingContext other = obj as SortingContext;
            return other != null && this.Field == other.Field && this.Descending == other.Descending;
        }

        public override int GetHashCode()
        {
            return System.HashCode.Combine(this.Field, this.Descending);
        }
    }
}
