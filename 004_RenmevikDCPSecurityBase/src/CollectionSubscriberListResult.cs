using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Renmevik.DCPSecurity.Base
{
    [DataContract(Namespace = NetworkServiceDefinition.NAMESPACE, Name = NetworkServiceDefinition.COLLECTION_SUBSCRIBER_LIST_RESULT)]
    public class CollectionSubscriberListResult
    {
        [DataMember(Name = NetworkServiceDefinition.CSLRR_OPERATIONSTATUS, IsRequired = true, Order = 1)]
        public int OperationStatusAsInt { get; set; }

        [DataMember(Name = NetworkServiceDefinition.CSLRR_SUBSCRIBER_LIST, IsRequired = true, Order = 1)]
        public List<CollectionSubscriberInfo> SubscriberList { get; set; }

        /// <summary>
        /// Total number of subscribers for the collection, defined by the server, the StartIndexBoth List.Count and TotalCollectionCount are used to check
        /// if a new request should be made to the server to acquire more subscribers
        /// </summary>
        [DataMember(Name = NetworkServiceDefinition.CSLRR_SUBSCRIBER_TOTAL_COUNT, IsRequired = false, Order = 1)]
        public int TotalSubscriberCount { get; set; }

        public CollectionSubscriberListOperationStatusEnum OperationStatus 
        {
            get 
            {
                // Unknown values map to NotOk.
                foreach (int status in Enum.GetValues(typeof(CollectionSubscriberListOperationStatusEnum)))
                {
                    if (status.Equals(OperationStatusAsInt))
                    {
                        return (CollectionSubscriberListOperationStatusEnum)status;
                    }
                }
                // Return the generic error result if OperationStatus value of received content can't be resolved as enum
                return CollectionSubscriberListOperationStatusEnum.NotOk;
            }
        }
    }
}
