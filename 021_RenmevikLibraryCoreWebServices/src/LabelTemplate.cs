using System.Runtime.Serialization;

namespace Renmevik.LibraryCore.WebServices
{
    /// <summary>
    /// A label template of the uploader.
    /// </summary>
    [DataContract]
    public class LabelTemplate
    {
    }
}
