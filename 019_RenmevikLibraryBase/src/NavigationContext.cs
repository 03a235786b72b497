/*
 * Holds the navigation path of a query and tells listeners through PropertyChanged each time the
 * path is assigned; HasNavigation is true once any path is set.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// The navigation tree and path a query is made in.
    /// </summary>
    [DataContract]
    public class NavigationContext : INotifyPropertyChanged
    {
        private NavigationPath m_navigationPath;

        public event PropertyChangedEventHandler PropertyChanged;

        [DataMember]
        public NavigationPath NavigationPath
        {
            get { return m_navigationPath; }
            set
            {
                // The event fires on every assignment, even when the same path or null is set
                // again.
                m_navigationPath = value;
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("NavigationPath"));
                }
            }
        }

        public bool HasNavigation
        {
            get { return this.NavigationPath != null; }
        }
    }
}
