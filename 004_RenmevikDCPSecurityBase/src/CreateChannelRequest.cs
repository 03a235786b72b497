/*
 * Request body for creating a channel: the channel name, the name of its first collection and a
 * two-letter ISO country code are required, while the description and the nested ClientAppInfo may
 * be left out.
 */
using System.Runtime.Serialization;

namespace Renmevik.DCPSecurity.Base
{
    [DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "CreateChannelRequest")]
    public class CreateChannelRequest
    {
        [DataMember(Name = "chn", IsRequired = true)]
        public string ChannelName { get; set; }

        [DataMember(Name = "chd", IsRequired = false)]
        public string ChannelDescription { get; set; }

        [DataMember(Name = "dcn", IsRequired = true)]
        public string DefaultCollectionName { get; set; }

        [DataMember(Name = "cc", IsRequired = true)]
        public string TwoLetterISOCountryCode { get; set; }

        [DataMember(Name = "cai", IsRequired = false)]
        public ClientAppInfo ClientAppInfo { get; set; }
    }
}
