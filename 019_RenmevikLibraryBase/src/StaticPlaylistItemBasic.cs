using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// Basic information of an item of a static playlist.
    /// </summary>
    [DataContract]
    public class StaticPlaylistItemBasic
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Thumbnail { get; set; }
    }
}
