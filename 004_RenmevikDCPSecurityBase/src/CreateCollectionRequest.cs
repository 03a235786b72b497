/*
 * Request to create a collection inside a channel. Channel id, access type and name are required.
 * The description and commentable flag are optional, so when absent they deserialize as null and
 * false.
 */
namespace Renmevik.DCPSecurity.Base;

using global::System;
using global::System.Collections.Generic;
using global::System.Runtime.Serialization;

[DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "CreateCollectionRequest")]
public class CreateCollectionRequest
{
    [DataMember(Name = "chid", IsRequired = true)]
    public long ChannelId { get; set; }

    [DataMember(Name = "cat", IsRequired = true)]
    public CollectionAccessTypeEnum CollectionAccessType { get; set; }

    [DataMember(Name = "cn", IsRequired = true)]
    public string CollectionName { get; set; }

    [DataMember(Name = "cd")]
    public string CollectionDescription { get; set; }

    [DataMember(Name = "ic")]
    public bool IsCommentable { get; set; }
}
