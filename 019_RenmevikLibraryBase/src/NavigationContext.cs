using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// The navigation tree and path a query is made in.
    /// </summary>
    [DataContract]
    public class NavigationContext
    {
        [DataMember]
        public NavigationPath NavigationPath { get; set; }

        public bool HasNavigation
        {
            get { return this.NavigationPath != null; }
        }
    }
}
