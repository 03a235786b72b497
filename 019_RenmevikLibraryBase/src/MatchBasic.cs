using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// Basic information of a match (document) as the server lists it.
    /// </summary>
    [DataContract]
    public class MatchBasic
    {
    }
}
