/*
 * Result of a collection deletion, holding only the required operation status returned by the
 * call.
 */
namespace Renmevik.DCPSecurity.Base;

using global::System;
using global::System.Collections.Generic;
using global::System.Runtime.Serialization;

[DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "DeleteCollectionResult")]
public class DeleteCollectionResult
{
    [DataMember(Name = "os", IsRequired = true, Order = 1)]
    public DeleteCollectionOperationStatusEnum OperationStatus { get; set; }
}
