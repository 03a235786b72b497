using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// Extended information of a collection as the server sends it.
    /// </summary>
    [DataContract]
    public class CollectionExtended
    {
    }
}
