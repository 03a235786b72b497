using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// Extended information of a static playlist.
    /// </summary>
    [DataContract]
    public class StaticPlaylistExtended
    {
    }
}
