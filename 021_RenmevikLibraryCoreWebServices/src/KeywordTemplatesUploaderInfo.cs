using System.Runtime.Serialization;

namespace Renmevik.LibraryCore.WebServices
{
    /// <summary>
    /// The keyword templates of a content pool, for uploaders.
    /// </summary>
    [DataContract]
    public class KeywordTemplatesUploaderInfo
    {
    }
}
