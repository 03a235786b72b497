/*
 * Result of creating a channel: the new channel's id and the operation status, and a stream must
 * carry both to deserialize.
 */
namespace Renmevik.DCPSecurity.Base;

using global::System;
using global::System.Collections.Generic;
using global::System.Runtime.Serialization;

[DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "CreateChannelResult")]
public class CreateChannelResult
{
    [DataMember(Name = "cid", IsRequired = true)]
    public long ChannelId { get; set; }

    [DataMember(Name = "os", IsRequired = true)]
    public CreateChannelOperationStatusEnum OperationStatus { get; set; }
}
