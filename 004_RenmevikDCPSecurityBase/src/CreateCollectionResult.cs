/*
 * Result of creating a collection: the new collection's id and the operation status, and a stream
 * must carry both to deserialize.
 */
namespace Renmevik.DCPSecurity.Base;

using global::System;
using global::System.Collections.Generic;
using global::System.Runtime.Serialization;

[DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "CreateCollectionResult")]
public class CreateCollectionResult
{
    [DataMember(Name = "cid", IsRequired = true)]
    public long CollectionId { get; set; }

    [DataMember(Name = "os", IsRequired = true)]
    public CreateCollectionOperationStatusEnum OperationStatus { get; set; }
}
