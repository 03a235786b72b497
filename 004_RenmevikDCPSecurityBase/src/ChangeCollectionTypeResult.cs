/*
 * Result of a collection type change; the status travels as a plain int and is mapped back to the
 * enum when read.
 */
using System;
using System.Runtime.Serialization;

namespace Renmevik.DCPSecurity.Base
{
    [DataContract(Namespace = NetworkServiceDefinition.NAMESPACE, Name = NetworkServiceDefinition.CHANGE_COLLECTION_TYPE_RESULT)]
    public class ChangeCollectionTypeResult
    {
        [DataMember(Name = NetworkServiceDefinition.CCTRR_OPERATIONSTATUS, IsRequired = true, Order = 1)]
        public int OperationStatusAsInt { get; set; }

        /// <summary>
        /// Scans the defined enum values one by one. An int that matches no member, for example one
        /// from a newer server, yields NotOk instead of an undefined enum value.
        /// </summary>
        public ChangeCollectionTypeOperationStatusEnum OperationStatus 
        {
            get 
            {
                foreach (int status in Enum.GetValues(typeof(ChangeCollectionTypeOperationStatusEnum)))
                {
                    if (status.Equals(OperationStatusAsInt))
                    {
                        return (ChangeCollectionTypeOperationStatusEnum)status;
                    }
                }
                // Return the generic error result if OperationStatus value of received content can't be resolved as enum
                return ChangeCollectionTypeOperationStatusEnum.NotOk;
            }
        }
    }
}
