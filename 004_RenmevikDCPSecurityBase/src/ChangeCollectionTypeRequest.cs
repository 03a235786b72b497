/*
 * Request body carrying a collection id and the access type to set on that collection, under
 * NetworkServiceDefinition contract names.
 */
using System.Runtime.Serialization;

namespace Renmevik.DCPSecurity.Base
{
    [DataContract(Namespace = NetworkServiceDefinition.NAMESPACE, Name = NetworkServiceDefinition.CHANGE_COLLECTION_TYPE_REQUEST)]
    public class ChangeCollectionTypeRequest
    {
        [DataMember(Name = NetworkServiceDefinition.CCTR_COLLECTION_ID, IsRequired = true, Order = 1)]
        public long CollectionId { get; set; }

        [DataMember(Name = NetworkServiceDefinition.CCTR_TYPE, IsRequired = true, Order = 1)]
        public CollectionAccessTypeEnum CollectionAccessType { get; set; }
    }
}
