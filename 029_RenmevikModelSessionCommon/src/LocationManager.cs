/*
 * Holds the location context and the current match reference and raises PropertyChanged for them;
 * Init sets the context silently, while UpdateLocationContext announces the change.
 */
using System.ComponentModel;

using Renmevik.Library.Base;
using Renmevik.Library.Common;
using Renmevik.Model.Session;

namespace Renmevik.Model.SessionCommon
{
    /// <summary>
    /// Keeps the current location (channel, collection, current match) and tells listeners when it changes.
    /// </summary>
    public class LocationManager : ILocationManager
    {
        protected LocationContext m_locationContext;
        private DCPReference m_currentMatchContentReference;

        public event PropertyChangedEventHandler PropertyChanged;

        public void Init(LocationContext locationContext)
        {
            // Sets the context without raising PropertyChanged.
            m_locationContext = locationContext;
        }

        public LocationContext LocationContext
        {
            get { return m_locationContext; }
        }

        public DCPReference CurrentMatchContentReference
        {
            get { return m_currentMatchContentReference; }
            set
            {
                // Raises the event even when the value is unchanged.
                m_currentMatchContentReference = value;
                RaisePropertyChanged("CurrentMatchContentReference");
            }
        }

        public void UpdateLocationContext(LocationContext newLocationContext)
        {
            m_locationContext = newLocationContext;
            RaisePropertyChanged("LocationContext");
        }

        public IContentContext CreateContentContext(SearchContext searchContext, bool documentIsTarget)
        {
            // A missing context or a collection id of 0 yields no collection: id 42 gives
            // ContentContext(42), and id 0 gives ContentContext(null).
            long? collectionId = null;
            if (m_locationContext != null && m_locationContext.CollectionId != 0)
            {
                collectionId = m_locationContext.CollectionId;
            }
            return new ContentContext(collectionId);
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            // Copied to a local so that a handler removed between the test and the call cannot
            // leave a null delegate to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
