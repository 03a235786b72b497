using System.Runtime.Serialization;

namespace Renmevik.LibraryCore.WebServices
{
    /// <summary>
    /// A collection sent to the server for synchronization.
    /// </summary>
    [DataContract]
    public class CollUploadSynchData
    {
    }
}
