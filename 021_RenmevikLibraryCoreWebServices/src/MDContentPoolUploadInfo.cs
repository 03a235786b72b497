using System.Runtime.Serialization;

namespace Renmevik.LibraryCore.WebServices
{
    /// <summary>
    /// A content pool (channel) the user can upload to.
    /// </summary>
    [DataContract]
    public class MDContentPoolUploadInfo
    {
    }
}
