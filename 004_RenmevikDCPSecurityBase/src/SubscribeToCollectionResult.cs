/*
 * Result of a subscribe request; the status travels as an int and is mapped to the enum when read.
 */
using System;
using System.Runtime.Serialization;

namespace Renmevik.DCPSecurity.Base
{
    [DataContract(Namespace = NetworkServiceDefinition.NAMESPACE, Name = NetworkServiceDefinition.SUBSCRIBE_TO_COLLECTION_RESULT)]
    public class SubscribeToCollectionResult
    {
        [DataMember(Name = NetworkServiceDefinition.STCRR_OPERATION_STATUS, IsRequired = true, Order = 1)]
        public int OperationStatusAsInt { get; set; }

        /// <summary>
        /// Scans the defined enum values; an int with no matching member, such as a value from a
        /// newer server, yields NotOk.
        /// </summary>
        public SubscribeToCollectionOperationStatusEnum OperationStatus 
        {
            get 
            {
                foreach (int status in Enum.GetValues(typeof(SubscribeToCollectionOperationStatusEnum)))
                {
                    if (status.Equals(OperationStatusAsInt))
                    {
                        return (SubscribeToCollectionOperationStatusEnum)status;
                    }
                }
                // Return the generic error result if OperationStatus value of received content can't be resolved as enum
                return SubscribeToCollectionOperationStatusEnum.NotOk;
            }
        }
    }
}
