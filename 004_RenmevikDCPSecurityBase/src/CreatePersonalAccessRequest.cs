/*
 * Request to grant a member personal access to a channel, identified by email. The full name and
 * keywords are optional and deserialize as null when absent.
 */
namespace Renmevik.DCPSecurity.Base;

using global::System;
using global::System.Collections.Generic;
using global::System.Runtime.Serialization;

[DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "CreatePersonalAccessRequest")]
public class CreatePersonalAccessRequest
{
    [DataMember(Name = "chid", IsRequired = true, Order = 1)]
    public long ChannelId { get; set; }


    [DataMember(Name = "me", IsRequired = true, Order = 1)]
    public string MemberEmail { get; set; }

    [DataMember(Name = "mfn", IsRequired = false, Order = 1)]
    public string MemberFullName { get; set; }

    [DataMember(Name = "mk", IsRequired = false, Order = 1)]
    public string MemberKeywords { get; set; }
}
