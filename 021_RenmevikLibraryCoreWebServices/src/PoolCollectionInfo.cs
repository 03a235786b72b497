using System.Runtime.Serialization;

namespace Renmevik.LibraryCore.WebServices
{
    /// <summary>
    /// A collection of a content pool.
    /// </summary>
    [DataContract]
    public class PoolCollectionInfo
    {
        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public long PoolId { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
