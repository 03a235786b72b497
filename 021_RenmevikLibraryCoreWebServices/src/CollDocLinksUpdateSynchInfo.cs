using System.Runtime.Serialization;

namespace Renmevik.LibraryCore.WebServices
{
    /// <summary>
    /// Changes to the links between collections and documents, for synchronization.
    /// </summary>
    [DataContract]
    public class CollDocLinksUpdateSynchInfo
    {
    }
}
