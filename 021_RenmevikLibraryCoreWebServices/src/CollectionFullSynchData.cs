using System.Runtime.Serialization;

namespace Renmevik.LibraryCore.WebServices
{
    /// <summary>
    /// A collection with everything needed to synchronize it.
    /// </summary>
    [DataContract]
    public class CollectionFullSynchData
    {
    }
}
