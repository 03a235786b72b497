/*
 * Result of a shared-URL request. The shared URL and the operation status are required; the
 * thumbnail URL is optional and stays null when absent.
 */
namespace Renmevik.DCPSecurity.Base;

using global::System;
using global::System.Collections.Generic;
using global::System.Runtime.Serialization;

[DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "GetSharedUrlResult")]
public class GetSharedUrlResult
{
    [DataMember(Name = "su", IsRequired = true)]
    public string SharedUrl { get; set; }

    [DataMember(Name = "tu")]
    public string ThumbnailUrl { get; set; }

    [DataMember(Name = "os", IsRequired = true)]
    public GetSharedUrlOperationStatusEnum OperationStatus { get; set; }
}
