/*
 * Paged request for a collection's subscribers, giving the start and end index of the wanted
 * range.
 */
using System.Runtime.Serialization;

namespace Renmevik.DCPSecurity.Base
{
    [DataContract(Namespace = NetworkServiceDefinition.NAMESPACE, Name = NetworkServiceDefinition.COLLECTION_SUBSCRIBER_LIST_REQUEST)]
    public class CollectionSubscriberListRequest
    {
        [DataMember(Name = NetworkServiceDefinition.CSLR_COLLECTION_ID, IsRequired = true, Order = 1)]
        public long CollectionId { get; set; }

        [DataMember(Name = NetworkServiceDefinition.CSLR_START_INDEX, IsRequired = true, Order = 1)]
        public int StartIndex { get; set; }

        /// <summary>
        /// Nothing here checks that EndIndex is at or above StartIndex.
        /// </summary>
        [DataMember(Name = NetworkServiceDefinition.CSLR_END_INDEX, IsRequired = true, Order = 1)]
        public int EndIndex { get; set; }
    }
}
