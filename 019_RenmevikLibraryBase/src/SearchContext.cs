/*
 * Bundles the filter, navigation and sort state of one query.
 */
using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// Search, filter, navigation and sorting state of a query.
    /// </summary>
    [DataContract]
    public class SearchContext
    {
        public SearchContext()
        {
            this.FilterContext = new FilterContext();
            this.NavigationContext = new NavigationContext();
            this.SortingContext = new SortingContext();
        }

        /// <summary>
        /// Runs the parameterless constructor first, so the filter and navigation contexts are
        /// still created and only the default sort is replaced; a null argument leaves
        /// SortingContext null.
        /// </summary>
        public SearchContext(SortingContext sortingContext)
            : this()
        {
            this.SortingContext = sortingContext;
        }

        [DataMember]
        public FilterContext FilterContext { get; set; }

        [DataMember]
        public NavigationContext NavigationContext { get; set; }

        [DataMember]
        public SortingContext SortingContext { get; set; }
    }
}
