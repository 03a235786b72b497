using System.Runtime.Serialization;

namespace Renmevik.LibraryCore.WebServices
{
    /// <summary>
    /// The documents linked to one collection, for synchronization.
    /// </summary>
    [DataContract]
    public class CollDocLinksSet
    {
    }
}
