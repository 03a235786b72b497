/*
 * Describes result order as a sort key plus a direction and compares by value, so contexts with
 * the same key and direction are equal.
 */
using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// The sort order of a search.
    /// </summary>
    [DataContract]
    public class SortingContext
    {
        public enum SortOrderEnum
        {
            Undefined,
            ClipTitle,
            LibraryTitle,
            MostViewedLocalHistory,
            DateCreated,
            DateLastModifiedDesc,
            MostViews,
            Categories,
            LibraryOrder,
            Ranking,
        }

        /// <summary>
        /// The default has no sort key and IsAscending false.
        /// </summary>
        public SortingContext()
            : this(SortOrderEnum.Undefined, false)
        {
        }

        public SortingContext(SortOrderEnum sortOrder, bool isAscending)
        {
            this.SortOrder = sortOrder;
            this.IsAscending = isAscending;
        }

        [DataMember]
        public SortOrderEnum SortOrder { get; set; }

        [DataMember]
        public bool IsAscending { get; set; }

        /// <summary>
        /// Equal only to another SortingContext with the same key and direction; null or any other
        /// type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            SortingContext other = obj as SortingContext;
            return other != null && this.SortOrder == other.SortOrder && this.IsAscending == other.IsAscending;
        }

        /// <summary>
        /// Combines the same two fields Equals compares, so equal contexts hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return System.HashCode.Combine(this.SortOrder, this.IsAscending);
        }
    }
}
