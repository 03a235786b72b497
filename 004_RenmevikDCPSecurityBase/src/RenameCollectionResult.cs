/*
 * Result of a collection rename, holding only the required operation status returned by the call.
 */
namespace Renmevik.DCPSecurity.Base;

using global::System;
using global::System.Collections.Generic;
using global::System.Runtime.Serialization;

[DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "RenameCollectionResult")]
public class RenameCollectionResult
{
    [DataMember(Name = "os", IsRequired = true, Order = 1)]
    public RenameCollectionOperationStatusEnum OperationStatus { get; set; }
}
