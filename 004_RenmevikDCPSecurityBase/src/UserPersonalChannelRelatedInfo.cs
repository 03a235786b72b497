/*
 * Describes the user's personal channel, if any: id, name and logo URL. Both constructors start
 * with id -1, which HasPersonalChannel reads as no channel. The second also supplies a fallback
 * logo URL, and CanCreatePersonnalChannel is fixed at false.
 */
using System.Runtime.Serialization;

namespace Renmevik.DCPSecurity.Base
{
    [DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "UserPersonalChannelRelatedInfo")]
    public class UserPersonalChannelRelatedInfo
    {
        public UserPersonalChannelRelatedInfo()
        {
            PersonnalChannelId = -1;
            PersonalChannelName = string.Empty;
            PersonalChannelLogoUrl = string.Empty;
        }
        public UserPersonalChannelRelatedInfo(string defaultPersonalChannelLogoUrl)
        {
            PersonnalChannelId = -1;
            PersonalChannelName = string.Empty;
            PersonalChannelLogoUrl = defaultPersonalChannelLogoUrl;
        }

        /// <summary>
        /// Required on the wire, so every message must carry an id, -1 included, even when there is
        /// no channel.
        /// </summary>
        [DataMember(Name = "pcid", IsRequired = true)]
        public long PersonnalChannelId { get; set; }

        [DataMember(Name = "pcn", IsRequired = false)]
        public string PersonalChannelName { get; set; }

        [DataMember(Name = "pclu", IsRequired = false)]
        public string PersonalChannelLogoUrl { get; set; }

        public bool HasPersonalChannel => PersonnalChannelId > 0;

        public bool CanCreatePersonnalChannel => false;
    }
}
