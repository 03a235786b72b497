using System.ComponentModel;

using Renmevik.Library.Base;
using Renmevik.Library.Common;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Provides additional information on the presentation model.
    /// </summary>
    public interface ILocationManager : INotifyPropertyChanged
    {
        /// <summary>
        /// Initializes the specified presentation context.
        /// </summary>
        /// <param name="locationContext">The presentation context.</param>
        void Init(LocationContext locationContext);

        /// <summary>
        /// Gets the location context data.
        /// </summary>
        LocationContext LocationContext { get; }

        /// <summary>
        /// Gets or sets the DCPReference of the match.
        /// </summary>
        DCPReference CurrentMatchContentReference { get; set; }

        /// <summary>
        /// Updates the presentation context and refreshes all associated events.
        /// </summary>
        /// <param name="newLocationContext">The new <see cref="LocationContext"/> instance.</param>
        void UpdateLocationContext(LocationContext newLocationContext);
        
        /// <summary>
        /// Creates a content context.
        /// </summary>
        /// <param name="searchContext">The <see cref="SearchContext"/> instance.</param>
        /// <param name="documentIsTarget">A bool indicating whether the content is a document (vs. a segment).</param>
        /// <returns>The newly created <see cref="IContentContext"/> instance.</returns>
        IContentContext CreateContentContext(SearchContext searchContext, bool documentIsTarget);
    }
}
