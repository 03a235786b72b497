/*
 * Result of a personal-access creation. It carries a required id under the wire name cid, exposed
 * as CollectionId, and a required operation status.
 */
namespace Renmevik.DCPSecurity.Base;

using global::System;
using global::System.Collections.Generic;
using global::System.Runtime.Serialization;

[DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "CreatePersonalAccessResult")]
public class CreatePersonalAccessResult
{
    [DataMember(Name = "cid", IsRequired = true, Order = 1)]
    public long CollectionId { get; set; }

    [DataMember(Name = "os", IsRequired = true, Order = 1)]
    public CreatePersonalAccessOperationStatusEnum OperationStatus { get; set; }

}
