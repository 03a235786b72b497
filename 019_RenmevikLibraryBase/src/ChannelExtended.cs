using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// Extended information of a channel as the server sends it.
    /// </summary>
    [DataContract]
    public class ChannelExtended
    {
    }
}
