using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// One step of a navigation path.
    /// </summary>
    [DataContract]
    public class NavigationPathItem
    {
        [DataMember]
        public NavigationHeader.NavigationSourceEnum NavigationSource { get; set; }

        [DataMember]
        public Keyword Keyword { get; set; }
    }
}
