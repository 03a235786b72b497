/*
 * Receipt validation result holding the operation status as an int and the app store's own
 * validation status. It converts between the status enum, its name and the int.
 */
using System;
using System.Runtime.Serialization;

namespace Renmevik.DCPSecurity.Base
{
    [DataContract(Namespace = NetworkServiceDefinition.NAMESPACE, Name = NetworkServiceDefinition.VALIDATERECEIPT_RESULT)]
    public class ValidateReceiptResult
    {
        [DataMember(Name = NetworkServiceDefinition.VRR_OPERATION_STATUS, IsRequired = true, Order = 1)]
        public int OperationStatusAsInt { get; set; }

        /// <summary>
        /// Raw status from the store, kept as an int and not mapped to any enum here.
        /// </summary>
        [DataMember(Name = NetworkServiceDefinition.VRR_VALIDATION_STATUS, IsRequired = true, Order = 1)]
        public int AppStoreValidationStatus { get; set; }

        /// <summary>
        /// Unknown ints map to ValidateReceiptNotOk.
        /// </summary>
        public ValidateReceiptOperationStatusEnum OperationStatus 
        {
            get 
            {
                foreach (int status in Enum.GetValues(typeof(ValidateReceiptOperationStatusEnum)))
                {
                    if (status.Equals(OperationStatusAsInt))
                    {
                        return (ValidateReceiptOperationStatusEnum)status;
                    }
                }
                // Return the generic error result if OperationStatus value of received content can't be resolved as enum
                return ValidateReceiptOperationStatusEnum.ValidateReceiptNotOk;
            }
        }

        /// <summary>
        /// Enum.GetName returns null for a value with no defined name.
        /// </summary>
        public static string GetStringFromEnum(ValidateReceiptOperationStatusEnum operationStatus)
        {
            return Enum.GetName(typeof(ValidateReceiptOperationStatusEnum), operationStatus);
        }

        /// <summary>
        /// Parsing is case-sensitive. Null, empty or unknown names fall back to
        /// ValidateReceiptNotOk, but Enum.TryParse also accepts numeric text, so "99" parses to
        /// that number cast to the enum.
        /// </summary>
        public static ValidateReceiptOperationStatusEnum GetEnumFromString(string operationStatus)
        {
            ValidateReceiptOperationStatusEnum operationStatusEnum;
            if (Enum.TryParse(operationStatus, false, out operationStatusEnum))
            {
                return operationStatusEnum;
            }
            return ValidateReceiptOperationStatusEnum.ValidateReceiptNotOk;
        }
    }
}
