/*
 * Describes one collection subscriber as received over the wire, with computed helpers on top.
 * Admin and access rights arrive as raw long values and are decoded through a new AdminRights or
 * AccessRights on each read. EndDate equal to Setting.NULL_DATETIME means no end; other dates are
 * compared with DateTime.UtcNow. CanBeDeleted combines the fee, finalized, expiry, personal and
 * MyRenmevik flags, and GetAvatarInfo builds its display data from DisplayName.
 */
using System;
using System.Runtime.Serialization;

namespace Renmevik.DCPSecurity.Base
{
    [DataContract(Namespace = NetworkServiceDefinition.NAMESPACE, Name = NetworkServiceDefinition.COLLECTION_SUBSCRIBER_INFO)]
    public class CollectionSubscriberInfo
    {
        [DataMember(Name = NetworkServiceDefinition.COLLECTIONSUBSCRIBERINFO_MEMBER_ID, IsRequired = true, Order = 1)]
        public int MemberId { get; set; }

        [DataMember(Name = NetworkServiceDefinition.COLLECTIONSUBSCRIBERINFO_ACCOUNT_ID, IsRequired = true, Order = 1)]
        public int AccountId { get; set; }

        [DataMember(Name = NetworkServiceDefinition.COLLECTIONSUBSCRIBERINFO_ACCOUNT_USER_NAME, IsRequired = true, Order = 1)]
        public string AccountUserName { get; set; }

		[DataMember(Name = NetworkServiceDefinition.COLLECTIONSUBSCRIBERINFO_ACCOUNT_AVATAR_URL, IsRequired = true, Order = 1)]
        public string AccountAvatarUrl { get; set; }

        [DataMember(Name = NetworkServiceDefinition.COLLECTIONSUBSCRIBERINFO_MEMBER_FULL_NAME, IsRequired = true, Order = 1)]
        public string MemberFullName { get; set; }

        [DataMember(Name = NetworkServiceDefinition.COLLECTIONSUBSCRIBERINFO_MEMBER_EMAIL, IsRequired = true, Order = 1)]
        public string MemberEmail { get; set; }

        /// <summary>
        /// Raw admin rights bits; AdminRightsValue decodes them on each access.
        /// </summary>
        [DataMember(Name = NetworkServiceDefinition.COLLECTIONSUBSCRIBERINFO_ADMINRIGHTSVALUE, IsRequired = true, Order = 1)]
        public long AdminRightsValueAsLong { get; set; }

        [DataMember(Name = NetworkServiceDefinition.COLLECTIONSUBSCRIBERINFO_ACCESSRIGHTSVALUE, IsRequired = true, Order = 1)]
        public long AccessRightsValueAsLong { get; set; }

        /// <summary>
        /// HasExpired compares this value with DateTime.UtcNow.
        /// </summary>
        [DataMember(Name = NetworkServiceDefinition.COLLECTIONSUBSCRIBERINFO_ENDDATE, IsRequired = true, Order = 1)]
        public DateTime EndDate { get; set; }

        [DataMember(Name = NetworkServiceDefinition.COLLECTIONSUBSCRIBERINFO_ISPERSONAL, IsRequired = true, Order = 1)]
        public bool IsPersonal { get; set; }

        [DataMember(Name = NetworkServiceDefinition.COLLECTIONSUBSCRIBERINFO_ISFEEBASED, IsRequired = true, Order = 1)]
        public bool IsFeeBased { get; set; }

        [DataMember(Name = NetworkServiceDefinition.COLLECTIONSUBSCRIBERINFO_ISMYRENMEVIKCONTENT, IsRequired = true, Order = 1)]
        public bool IsMyRenmevikContent { get; set; }

        [DataMember(Name = NetworkServiceDefinition.COLLECTIONSUBSCRIBERINFO_ISCOLLECTIONFINALIZED, IsRequired = true, Order = 1)]
        public bool IsFinalized { get; set; }

        [DataMember(Name = NetworkServiceDefinition.COLLECTIONSUBSCRIBERINFO_HAS_DEFAULT_ACCOUNT_AVATAR, IsRequired = true, Order = 1)]
        public bool HasDefaultAccountAvatar { get; set; }

        #region Helpers

        /// <summary>
        /// An AccountId of 0 or below means the member has no linked account.
        /// </summary>
        public bool IsMemberLinkedToAccount 
        {
            get { return AccountId > 0; }
        }

        /// <summary>
        /// Falls back to the email when the full name is null or empty; if both are missing, the
        /// email value is returned as it is.
        /// </summary>
        public string DisplayName 
        {
            get { return string.IsNullOrEmpty(MemberFullName) ? MemberEmail : MemberFullName; }
        }

        public AdminRightsEnum AdminRightsValue 
        {
            get 
            {
                var adminRights = new AdminRights(AdminRightsValueAsLong);
                return adminRights.AdminRightsValue;
            }
        }
        
        /// <summary>
        /// A new AccessRights is built from the raw long on every read, so changes to
        /// AccessRightsValueAsLong show up at once.
        /// </summary>
        public AccessRightsEnum AccessRightsValue 
        {
            get
            {
                var accessRights = new AccessRights(AccessRightsValueAsLong, false);
                return accessRights.AccessRightsValue;
            }
        }

        /// <summary>
        /// True only when the raw bits include CanDownloadInColl, tested through HasAllRights.
        /// </summary>
        public bool HasDownloadRight
        {
            get
            {
                var accessRights = new AccessRights(AccessRightsValueAsLong, false);
                return accessRights.HasAllRights(AccessRightsEnum.CanDownloadInColl);
            }
        }

        public bool HasUnlimitedValidity
        {
            get
            {
                return EndDate == Setting.NULL_DATETIME;
            }
        }

        /// <summary>
        /// Expired only when the date is not unlimited and lies strictly before now; an EndDate
        /// equal to the current instant is not yet expired.
        /// </summary>
        public bool HasExpired
        {
            get { return (!HasUnlimitedValidity && (EndDate < DateTime.UtcNow)); }
        }

        /// <summary>
        /// All three must hold. A fee-based entry that is expired or not finalized counts as
        /// inactive, so it does not block deletion.
        /// </summary>
        public bool IsActivFeeBased 
        {
            get 
            {
                return IsFeeBased && IsFinalized && !HasExpired;
            }
        }

        public bool CanBeDeleted 
        {
            get 
            {
                // Active fee-based subscribers, personal entries and MyRenmevik content can never
                // be removed.
                return !IsActivFeeBased && !IsPersonal && !IsMyRenmevikContent; 
            }
        }

        /// <summary>
        /// Background colour and initial both come from DisplayName, so a subscriber without a full
        /// name gets them from the email.
        /// </summary>
        public AvatarInfo GetAvatarInfo()
        {
            return new AvatarInfo()
            {
                AccountId = AccountId,
                AvatarUrl = AccountAvatarUrl,
                UserName = DisplayName,
                BackgroundColor = AccountInfo.GetDefaultAvatarBackgroundColor(DisplayName),
                Initial = AccountInfo.GetAvatarInitial(DisplayName),
                ShowInitialInsteadOfAvatar = HasDefaultAccountAvatar
            };
        }
        #endregion
    }
}
