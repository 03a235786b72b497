using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// The navigation tree definitions of a channel.
    /// </summary>
    [DataContract]
    public class NavigationTreeDefinitionList
    {
    }
}
