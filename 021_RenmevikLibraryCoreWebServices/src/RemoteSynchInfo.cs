using System.Runtime.Serialization;

namespace Renmevik.LibraryCore.WebServices
{
    /// <summary>
    /// Synchronization state of one item on the server.
    /// </summary>
    [DataContract]
    public class RemoteSynchInfo
    {
    }
}
