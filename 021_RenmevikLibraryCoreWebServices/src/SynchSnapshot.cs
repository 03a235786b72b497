using System.Runtime.Serialization;

namespace Renmevik.LibraryCore.WebServices
{
    /// <summary>
    /// The synchronization state of the items of a pool on the server.
    /// </summary>
    [DataContract]
    public class SynchSnapshot
    {
    }
}
