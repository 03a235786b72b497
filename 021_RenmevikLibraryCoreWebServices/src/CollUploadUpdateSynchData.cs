using System.Runtime.Serialization;

namespace Renmevik.LibraryCore.WebServices
{
    /// <summary>
    /// The server's answer to a synchronized collection upload.
    /// </summary>
    [DataContract]
    public class CollUploadUpdateSynchData
    {
    }
}
