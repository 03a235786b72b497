using Renmevik.Library.Base;

namespace Renmevik.Library.Common
{
    /// <summary>
    /// The sort orders the application starts with.
    /// </summary>
    public class SortingContextFactory
    {
        /// <summary>
        /// Documents sorted newest first.
        /// </summary>
        public SortingContext DefaultMatchSorting
        {
            get { return new SortingContext { SortOrder = SortingContext.SortOrderEnum.DateCreated, IsAscending = false }; }
        }
    }
}
