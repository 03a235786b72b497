using System.Runtime.Serialization;

namespace Renmevik.LibraryCore.WebServices
{
    /// <summary>
    /// The video encoding profiles of the uploader.
    /// </summary>
    [DataContract]
    public enum EncodeProfileEnum
    {
    }
}
