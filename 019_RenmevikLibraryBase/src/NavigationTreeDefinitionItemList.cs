using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// The items of a navigation tree definition.
    /// </summary>
    [CollectionDataContract]
    public class NavigationTreeDefinitionItemList : ListWithOwnership<NavigationTreeDefinitionItem>
    {
    }
}
