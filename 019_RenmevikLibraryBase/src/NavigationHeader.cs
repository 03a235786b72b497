using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// The header of a navigation tree level.
    /// </summary>
    [DataContract]
    public class NavigationHeader
    {
    }
}
