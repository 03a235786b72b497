using System.Runtime.Serialization;

namespace Renmevik.LibraryCore.WebServices
{
    /// <summary>
    /// The server's answer to a synchronized document upload.
    /// </summary>
    [DataContract]
    public class DocUploadUpdateSynchData
    {
    }
}
