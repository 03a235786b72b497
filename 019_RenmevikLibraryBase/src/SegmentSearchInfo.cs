using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// A segment found by a search.
    /// </summary>
    [DataContract]
    public class SegmentSearchInfo
    {
    }
}
