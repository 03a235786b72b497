using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// Extended information of a segment as the mobile device service sends it.
    /// </summary>
    [DataContract]
    public class MDSegmentExtended
    {
    }
}
