using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// Common part of the content items the server describes.
    /// </summary>
    [DataContract]
    public class ContentBase
    {
    }
}
