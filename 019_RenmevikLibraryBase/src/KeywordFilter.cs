using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// A filter on the keywords of documents or segments.
    /// </summary>
    [DataContract]
    public class KeywordFilter
    {
    }
}
