using System.Runtime.Serialization;

namespace Renmevik.Library.Web
{
    /// <summary>
    /// What an upload context is opened for.
    /// </summary>
    [DataContract]
    public class CBSUploadContextRequest
    {
    }
}
