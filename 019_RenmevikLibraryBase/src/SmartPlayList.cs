using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// A playlist whose items come from a stored query.
    /// </summary>
    [DataContract]
    public class SmartPlayList
    {
    }
}
