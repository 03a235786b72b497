using System.Runtime.Serialization;

namespace Renmevik.LibraryCore.WebServices
{
    /// <summary>
    /// How the uploader makes thumbnails.
    /// </summary>
    [DataContract]
    public class ThumbnailSettings
    {
    }
}
