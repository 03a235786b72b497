/*
 * Request that names a collection and a Guid access id, both required, for a limited-access call.
 */
namespace Renmevik.DCPSecurity.Base;

using global::System;
using global::System.Collections.Generic;
using global::System.IO;
using global::System.Runtime.Serialization;

[DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "LimitedAccessRequest")]
public class LimitedAccessRequest
{
    [DataMember(Name = "cid", IsRequired = true, Order = 1)]
    public long CollectionId { get; set; }

    [DataMember(Name = "aid", IsRequired = true, Order = 1)]
    public Guid AccessId { get; set; }
}
