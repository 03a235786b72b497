using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// The navigation tree definitions of a channel.
    /// </summary>
    [CollectionDataContract]
    public class NavigationTreeDefinitionList : System.Collections.Generic.List<NavigationTreeDefinition>
    {
    }
}
