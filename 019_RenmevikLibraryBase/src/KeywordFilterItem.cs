using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// One keyword of a keyword filter.
    /// </summary>
    [DataContract]
    public class KeywordFilterItem
    {
    }
}
