using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// Extended information of an item of a static playlist.
    /// </summary>
    [DataContract]
    public class StaticPlaylistItemExtended
    {
    }
}
