using System.Runtime.Serialization;

namespace Renmevik.LibraryCore.WebServices
{
    /// <summary>
    /// A collection of a content pool the user can upload to.
    /// </summary>
    [DataContract]
    public class MDPoolCollectionUploadInfo
    {
    }
}
