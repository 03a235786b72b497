/*
 * A set of yes/no permissions the current user has on a collection, including whether they are
 * already subscribed, sent as a data contract with short wire names. The constructor starts every
 * flag at false.
 */
using System.Runtime.Serialization;

namespace Renmevik.DCPSecurity.Base
{
    [DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "UserCollectionRights")]
    public class UserCollectionRights
    {
        public UserCollectionRights()
        {
            CanEditMyComment = false;
            CanDownload = false;
            CanPromoteMatch = false;
            CanEditMatch= false;
            CanRemoveMatch = false;
            CanCopyMatch = false;
            CanSubscribe = false;
            IsSubscribed = false;
            CanInviteSubscriber = false;
        }

        /// <summary>
        /// Members in Order 1 are required when deserializing; a message missing one of them is
        /// rejected.
        /// </summary>
        [DataMember(Name = "cemc", IsRequired = true, Order = 1)]
        public bool CanEditMyComment { get; set; }

        [DataMember(Name = "cd", IsRequired = true, Order = 1)]
        public bool CanDownload { get; set; }

        [DataMember(Name = "cpm", IsRequired = true, Order = 1)]
        public bool CanPromoteMatch { get; set; }

        [DataMember(Name = "cem", IsRequired = true, Order = 1)]
        public bool CanEditMatch { get; set; }

        [DataMember(Name = "crm", IsRequired = true, Order = 1)]
        public bool CanRemoveMatch { get; set; }

        [DataMember(Name = "ccm", IsRequired = true, Order = 1)]
        public bool CanCopyMatch { get; set; }

        [DataMember(Name = "cs", IsRequired = true, Order = 1)]
        public bool CanSubscribe { get; set; }

        [DataMember(Name = "is", IsRequired = true, Order = 1)]
        public bool IsSubscribed { get; set; }

        /// <summary>
        /// Optional and in a later order group, so messages without it still deserialize, leaving
        /// it false.
        /// </summary>
        [DataMember(Name = "cis", IsRequired = false, Order = 2)]
        public bool CanInviteSubscriber { get; set; }
    }
}
