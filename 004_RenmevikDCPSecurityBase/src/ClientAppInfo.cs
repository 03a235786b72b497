/*
 * Identifies the calling client application and device. The three product fields are required in
 * Order 1, while the device id and Firebase token are optional in Order 2, so messages without
 * them still deserialize.
 */
using System;
using System.Runtime.Serialization;

namespace Renmevik.DCPSecurity.Base
{
    [DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "ClientAppInfo")]
    public class ClientAppInfo
    {
        [DataMember(Name = "pc", IsRequired = true, Order=1)]
        public Guid ProductCode { get; set; }

        [DataMember(Name = "puid", IsRequired = true, Order = 1)]
        public string ProductUniqueId { get; set; }

        [DataMember(Name = "pv", IsRequired = true, Order = 1)]
        public string ProductVersion { get; set; }

        [DataMember(Name = "did", IsRequired = false, Order = 2)]
        public string DeviceId { get; set; }

        [DataMember(Name = "ft", IsRequired = false, Order = 2)]
        public string FirebaseToken { get; set; }
    }
}
