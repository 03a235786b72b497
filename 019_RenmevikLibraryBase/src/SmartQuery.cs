using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// The stored query of a smart playlist.
    /// </summary>
    [DataContract]
    public class SmartQuery
    {
    }
}
