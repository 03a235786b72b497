using System.Runtime.Serialization;

namespace Renmevik.LibraryCore.WebServices
{
    /// <summary>
    /// Settings of the uploader for a channel.
    /// </summary>
    [DataContract]
    public class UploaderSettings
    {
    }
}
