using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// Basic information of a segment as the server lists it.
    /// </summary>
    [DataContract]
    public class SegmentBasic
    {
    }
}
