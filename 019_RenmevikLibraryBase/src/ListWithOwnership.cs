using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// A list of items that belong to one owner.
    /// </summary>
    [CollectionDataContract]
    public class ListWithOwnership<T> : List<T>
    {
    }
}
