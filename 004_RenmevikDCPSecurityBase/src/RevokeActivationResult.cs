/*
 * Result of revoking an activation. Unlike most results here, its status is serialized as the enum
 * itself, not as an int.
 */
using System.Runtime.Serialization;

namespace Renmevik.DCPSecurity.Base
{
    [DataContract(Namespace = NetworkServiceDefinition.NAMESPACE, Name = NetworkServiceDefinition.REVOKEACTIVATION_RESULT)]
    public class RevokeActivationResult
    {
        [DataMember(Name = NetworkServiceDefinition.RA_OPERATIONSTATUS, IsRequired = true, Order = 1)]
        public RevokeActivationOperationStatusEnum OperationStatus { get; set; }
    }
}
