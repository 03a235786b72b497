/*
 * A set of yes/no permissions the current user has on a channel, plus whether they are a logged-in
 * member, sent as a data contract with short wire names. Every flag starts false, so a right is
 * granted only when code sets it.
 */
using System.Runtime.Serialization;

namespace Renmevik.DCPSecurity.Base
{
    [DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "UserChannelRights")]
    public class UserChannelRights
    {
        public UserChannelRights()
        {
            CanAdmin = false;
            CanManageContent = false;
            CanDefineNavigationTree = false;
            CanDefineKeyword = false;
            CanModifyKeywordOption = false;
            CanDeleteMatch = false;
            CanShareChannelContext = false;
            CanAddHeadline = false;
            IsLoggedInMember = false;
        }

        /// <summary>
        /// Order 1 members are required, so a message lacking any of them fails to deserialize.
        /// </summary>
        [DataMember(Name = "ca", IsRequired = true, Order = 1)]
        public bool CanAdmin { get; set; }

        [DataMember(Name = "cmc", IsRequired = true, Order = 1)]
        public bool CanManageContent { get; set; }

        [DataMember(Name = "cdnt", IsRequired = true, Order = 1)]
        public bool CanDefineNavigationTree { get; set; }

        [DataMember(Name = "cdk", IsRequired = true, Order = 1)]
        public bool CanDefineKeyword { get; set; }

        [DataMember(Name = "cmko", IsRequired = true, Order = 1)]
        public bool CanModifyKeywordOption { get; set; }

        [DataMember(Name = "cdm", IsRequired = true, Order = 1)]
        public bool CanDeleteMatch { get; set; }
        
        [DataMember(Name = "cscc", IsRequired = true, Order = 1)]
        public bool CanShareChannelContext { get; set; }

        [DataMember(Name = "ilim", IsRequired = true, Order = 1)]
        public bool IsLoggedInMember { get; set; }

        /// <summary>
        /// The only optional member, in a later order group, so messages without it still
        /// deserialize and read false.
        /// </summary>
        [DataMember(Name = "cah", IsRequired = false, Order = 2)]
        public bool CanAddHeadline { get; set; }
    }
}
