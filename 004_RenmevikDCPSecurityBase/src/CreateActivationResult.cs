using System;
using System.Runtime.Serialization;

namespace Renmevik.DCPSecurity.Base
{
    [DataContract(Namespace = NetworkServiceDefinition.NAMESPACE, Name = NetworkServiceDefinition.CREATEACTIVATION_RESULT)]
    public class CreateActivationResult
    {
        [DataMember(Name = NetworkServiceDefinition.CA_ACTIVATIONCODE, IsRequired = true, Order = 1)]
        public string ActivationCode { get; set; }

        /// <summary>
        /// Kept on the wire for clients that only read the enum member. The setter is empty, so
        /// whatever is received for this member is discarded.
        /// </summary>
        [System.Obsolete("Use OperationStatusAsInt or helper OperationStatusFromInt")]
        [DataMember(Name = NetworkServiceDefinition.CA_OPERATIONSTATUS, IsRequired = true, Order = 1)]
        public CreateActivationOperationStatusEnum OperationStatus
        {
            get 
            {
                // Any value above 6 maps to the generic error. Negative values are not caught here
                // and are cast straight to the enum.
                if (OperationStatusAsInt > 6)
                    return CreateActivationOperationStatusEnum.CreateActivationNotOk;
                return (CreateActivationOperationStatusEnum)OperationStatusAsInt;
            }
            private set {}
        }

        /// <summary>
        /// Not required, so a missing element leaves it at 0. Read it through
        /// OperationStatusFromInt.
        /// </summary>
        [DataMember(Name = NetworkServiceDefinition.CA_OPERATIONSTATUS_AS_INT, IsRequired = false, Order = 2)]
        public int OperationStatusAsInt { get; set; }

        [DataMember(Name = NetworkServiceDefinition.CA_ISDEVICEBASEDLICENSE, IsRequired = false, Order = 3)]
        public bool IsDeviceBasedLicense { get; set; }

        /// <summary>
        /// WCF client don't know the CreateActivationOperationStatusEnum enum (used by WCF service) if new state are defined for this enum (OperationStatus)  
        /// To avoid client exception due to unknown enum value the serialization is performed using an int (OperationStatusAsInt)
        /// This helper returns the correct enum value for the OperationStatus
        /// </summary>
        public CreateActivationOperationStatusEnum OperationStatusFromInt
        {
            get
            {
                // Only an exact match with a defined enum member is returned. Any other value,
                // such as one added on the server later, falls through to the generic error.
                foreach (int status in Enum.GetValues(typeof(CreateActivationOperationStatusEnum)))
                {
                    if (status.Equals(OperationStatusAsInt))
                    {
                        return (CreateActivationOperationStatusEnum)status;
                    }
                }
                // Return the generic error result if OperationStatus value of received content can't be resolved as enum
                return CreateActivationOperationStatusEnum.CreateActivationNotOk;
            }
        }

        /// <summary>
        /// Returns null when the value is not a defined member of the enum.
        /// </summary>
        public static string GetStringFromEnum(CreateActivationOperationStatusEnum status)
        {
            return Enum.GetName(typeof(CreateActivationOperationStatusEnum), status);
        }
    }
}
