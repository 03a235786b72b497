using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// A file attached to a match and offered for download.
    /// </summary>
    [DataContract]
    public class DownloadFileInfo
    {
    }
}
