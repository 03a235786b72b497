/*
 * Describes one member's access to a channel or, when CollectionId is positive, to a collection,
 * as a data contract whose rights travel as two long bit masks. On each read, the derived
 * properties build AdminRights and AccessRights from those masks and fold them into AccessEnum
 * flags, a UserCollectionRights object or single booleans, and they combine these with date checks
 * against DateTime.UtcNow. The status properties chain: HasUnlimitedValidity feeds HasExpired,
 * which feeds IsActiv, which feeds SubscriptionState and the rights getters. Static helpers turn
 * SortEnum values into ordering clause text and back.
 */
using System;
using System.Runtime.Serialization;

using Renmevik.DCPSecurity.Base;

namespace Renmevik.DCPSecurity.Base
{
    /// <summary>
    /// =============================================================
    /// ChannelAndCollectionAccessInfo
    /// Description : Only serialized in Audit Information
    /// =============================================================
    /// </summary>
    [DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name ="ChannelAndCollectionAccessInfo")] 
    public class ChannelAndCollectionAccessInfo
    {
        // Access ----------------
        [Flags]
        public enum AccessEnum
        {
            /// <summary>
            /// Each flag value is a single bit, so several can be combined; None is the empty set,
            /// and HasAccess(None) is true for any access.
            /// </summary>
            None = 0,

            View = (1 << 0),                                // 1
            Upload = (1 << 1),                              // 2
            Download = (1 << 2),                            // 4
            Edit = (1 << 3),                                // 8
            Moderate = (1 << 4),                            // 16
            Administrate = (1 << 5),                        // 32
            ConsumeTaggingTemplate = (1 << 6),              // 64
            PublishTaggingTemplate = (1 << 7),              // 128
            Delete = (1 << 8),                              // 256
            Invite = (1 << 9),                              // 512
            Move = (1 << 10),                               // 1024
        }

        // Sort ------------------
        public enum SortEnum
        {
            SortByChannelNameASC = 0,
            SortByChannelNameDESC,      // 1
            SortByCollectionNameASC,    // 2
            SortByCollectionNameDESC,   // 3
            SortByStartDateASC,         // 4
            SortByStartDateDESC,        // 5
            SortByEndDateASC,           // 6
            SortByEndDateDESC,          // 7
            SortByRightsASC,            // 8
            SortByRightsDESC,           // 9
            /// <summary>
            /// ChannelTitle shares the value 0 with SortByChannelNameASC, so both convert to the
            /// same ordering text and cannot be told apart once stored.
            /// </summary>
            ChannelTitle = SortByChannelNameASC
        }

        // Filter ----------------
        public enum FilterEnum
        {
            Undefined = 0
        }

        // Subscription state ------------
        public enum SubscriptionStateEnum
        {
            Undefined = 0,
            Active,
            Expired,
            Disabled
        }

        // Channel Access (only format starting 5.7) -------- //
        [DataMember(Name = "mi", IsRequired = true, Order = 1)]
        public int MemberId { get; set; }

        [DataMember(Name = "chi", IsRequired = true, Order = 1)]
        public long ChannelId { get; set; }

        [DataMember(Name = "chn", IsRequired = true, Order = 1)]
        public string ChannelName { get; set; }

        [DataMember(Name = "chlu", IsRequired = true, Order = 1)]
        public string ChannelLogoUrl { get; set; }

        // Collection access (only format starting 5.7) -------- //
        [DataMember(Name = "ci", IsRequired = true, Order = 1)]
        public long CollectionId { get; set; }

        [DataMember(Name = "cn", IsRequired = true, Order = 1)]
        public string CollectionName { get; set; }

        [DataMember(Name = "clu", IsRequired = true, Order = 1)]
        public string CollectionLogoUrl { get; set; }

        [DataMember(Name = "sd", IsRequired = true, Order = 1)]
        public System.DateTime StartDate { get; set; }

        [DataMember(Name = "ed", IsRequired = true, Order = 1)]
        public System.DateTime EndDate { get; set; }

        [DataMember(Name = "ip", IsRequired = true, Order = 1)]
        public bool IsPersonal { get; set; }

        [DataMember(Name = "ifb", IsRequired = true, Order = 1)]
        public bool IsFeeBased { get; set; }

        /// <summary>
        /// The getter clears bit 128 from AdminRightsValueAsLong before casting, so 160 (128 + 32)
        /// reads as 32; the empty private setter lets the serializer assign the member, while the
        /// value always comes from the long field.
        /// </summary>
        [Obsolete("Use AdminRightsValueAsLong")]
        [DataMember(Name = "adrv", IsRequired = true, Order = 1)]
        public AdminRightsEnum AdminRightsValue { get { return (AdminRightsEnum)(AdminRightsValueAsLong & ~128L); } private set { } }

        [Obsolete("Use AccessRightsValueAsLong")]
        [DataMember(Name = "arv", IsRequired = true, Order = 1)]
        public AccessRightsEnum AccessRightsValue { get; set; }

        /// <summary>
        /// Members with Order 2 and 3 are not required, so a payload that lacks them still
        /// deserializes and leaves them at false or 0; the serializer writes them after the Order 1
        /// members.
        /// </summary>
        [DataMember(Name = "imc", IsRequired = false, Order = 2)]
        public bool IsMyRenmevikContent { get; set; }

        [DataMember(Name = "adrval", IsRequired = false, Order = 3)]
        public long AdminRightsValueAsLong { get; set; }

        [DataMember(Name = "arval", IsRequired = false, Order = 3)]
        public long AccessRightsValueAsLong { get; set; }

        // For utilization in QCP
        public bool IsChannelAccess { get { return !IsCollectionAccess; } }

        /// <summary>
        /// Channel and collection access are told apart only by CollectionId: a value of 0 or below
        /// makes the entry a channel access.
        /// </summary>
        public bool IsCollectionAccess { get { return CollectionId > 0; } }

        public AccessEnum Access
        {
            get
            {
                // The result starts as None and gains one flag per granted right; unlike
                // UserCollectionRights, no date check is applied, so an expired entry still
                // reports its flags.
                AccessEnum access = new AccessEnum();
                AdminRights adminRights = new AdminRights(this.AdminRightsValueAsLong);
                AccessRights accessRights = new AccessRights(this.AccessRightsValueAsLong, false);

                if (accessRights.CanBrowseInColl) access |= AccessEnum.View;
                // Upload needs both the collection upload right and the pool upload right; either
                // one alone adds nothing.
                if (accessRights.CanUploadInColl && accessRights.CanUploadMatchInPool) access |= AccessEnum.Upload;  // Add single document also for uploading because the action happen exactly the same way
                if (accessRights.CanDownloadInColl) access |= AccessEnum.Download;

                if (accessRights.CanEditDocumentsAllInColl) access |= AccessEnum.Edit;
                if (accessRights.CanDeleteInColl) access |= AccessEnum.Delete;
                if (accessRights.CanMoveToColl) access |= AccessEnum.Move;
                if (adminRights.CanManageCollectionAccesses)
                    access |= AccessEnum.Invite;
                if (accessRights.CanViewTaggingTemplateInPool) access |= AccessEnum.ConsumeTaggingTemplate;
                if (accessRights.CanModifyTaggingTemplateInPool) access |= AccessEnum.PublishTaggingTemplate;

                // Moderate needs both delete rights, the one in the pool and the one in the
                // collection.
                if (accessRights.CanDeleteMatchInPool && accessRights.CanDeleteInColl) access |= AccessEnum.Moderate;

                if (adminRights.CanAdminChannel) access |= AccessEnum.Administrate;

                return access;
            }
        }

        public UserCollectionRights UserCollectionRights
        {
            get
            {
                AdminRights adminRights = new AdminRights(this.AdminRightsValueAsLong);
                AccessRights accessRights = new AccessRights(this.AccessRightsValueAsLong, false);

                // Every right except IsSubscribed is gated by IsActiv, so an entry that has not
                // started or has expired yields all false apart from IsSubscribed, which is set to
                // true in every case.
                UserCollectionRights userCollectionRights = new UserCollectionRights
                {
                    CanEditMyComment = IsActiv && accessRights.CanEditCommentsMineInColl,
                    CanDownload = IsActiv && accessRights.CanDownloadInColl,
                    CanPromoteMatch = IsActiv && accessRights.CanPromoteMatchInColl,
                    CanEditMatch = IsActiv && accessRights.CanEditDocumentsAllInColl,
                    CanRemoveMatch = IsActiv && accessRights.CanDeleteInColl,
                    CanCopyMatch = IsActiv && accessRights.CanMoveToColl,
                    CanSubscribe = IsActiv && (accessRights.CanSubscribeToColl || accessRights.CanFreeSubscribeToColl),
                    IsSubscribed = true,
                    CanInviteSubscriber = IsActiv && adminRights.CanManageCollectionAccesses
                };

                return userCollectionRights;
            }
        }

        public bool HasAccess(AccessEnum accessToCheck)
        {
            // All requested bits must be present: with Access = View | Download (5) and a check
            // for View | Edit (9), 5 & 9 = 1, which differs from 9, so the result is false.
            return (this.Access & accessToCheck) == accessToCheck;
        }

        // For utilization in QCP
        public bool HasUnlimitedValidity { get { return (EndDate == Setting.NULL_DATETIME); } }

        /// <summary>
        /// An EndDate equal to Setting.NULL_DATETIME means no end, so such an entry never expires;
        /// any other EndDate earlier than the current UTC time counts as expired.
        /// </summary>
        public bool HasExpired { get { return (!HasUnlimitedValidity && (EndDate < DateTime.UtcNow)); } }

        /// <summary>
        /// Active means not expired and already started, so a StartDate later than now keeps the
        /// entry inactive even with an unlimited EndDate.
        /// </summary>
        public bool IsActiv { get { return ((!HasExpired) && (StartDate <= DateTime.UtcNow)); } }

        /// <summary>
        /// Identifies if the collection access is active and fee based
        /// </summary>
        public bool IsActivFeeBased { get { return (IsFeeBased && !HasExpired); } }

        /// <summary>
        /// Only collection accesses can be unsubscribed, and not while paid and unexpired, personal
        /// or MyRenmevik content.
        /// </summary>
        public bool CanUnsubscribe { get { return IsCollectionAccess && !IsActivFeeBased && !IsPersonal && !IsMyRenmevikContent; } }

        public bool CanBrowse
        {
            get
            {
                AccessRights accessRights = new AccessRights(this.AccessRightsValueAsLong, false);
                // Channel entries need the pool browse right and collection entries need the
                // collection browse right, and both also need IsActiv.
                return (IsActiv && ((IsChannelAccess && accessRights.CanBrowseInPool) || (IsCollectionAccess && accessRights.CanBrowseInColl)));
            }
        }

        public bool CanModerate
        {
            get
            {
                AccessRights accessRights = new AccessRights(this.AccessRightsValueAsLong, false);
                // Only channel entries can moderate, and they need both delete rights; unlike
                // CanBrowse, no date check is made here.
                return (IsChannelAccess && accessRights.CanDeleteMatchInPool && accessRights.CanDeleteInColl);
            }
        }

        public bool CanAdmin
        {
            get
            {
                AdminRights adminRights = new AdminRights(this.AdminRightsValueAsLong);
                // Only channel entries with the channel admin right qualify; a collection entry
                // returns false whatever its admin mask holds.
                return (IsChannelAccess && adminRights.CanAdminChannel);
            }
        }

        /// <summary>
        /// Identifies the status of the subscription
        /// </summary>
        public SubscriptionStateEnum SubscriptionState
        {
            get
            {
                // A MemberId of 0 or below gives Undefined before any date is read. Otherwise an
                // entry that is inactive but not expired must have a StartDate still ahead: for
                // MemberId 5, StartDate tomorrow and EndDate next year, IsActiv and HasExpired are
                // both false, so the result is Disabled.
                if (MemberId > 0)
                {
                    if (IsActiv)
                    {
                        return SubscriptionStateEnum.Active;
                    }
                    else
                    {
                        if (HasExpired)
                        {
                            return SubscriptionStateEnum.Expired;
                        }
                        else
                        {
                            return SubscriptionStateEnum.Disabled;
                        }
                    }
                }
                else
                {
                    return SubscriptionStateEnum.Undefined;
                }
            }
        }


        // Converters Related to Sort ------------
        public static string GetStringFromSortEnum(SortEnum sort)
        {
            // Each sort adds a tie-break on CollectionName in the same direction, except the
            // collection-name sorts, which have one column, and the rights sorts, which order on
            // both mask columns; a value with no case, such as (SortEnum)42, gives an empty
            // string.
            switch (sort)
            {
                case SortEnum.SortByChannelNameASC:
                    return "ChannelName ASC, CollectionName ASC";

                case SortEnum.SortByChannelNameDESC:
                    return "ChannelName DESC, CollectionName DESC";

                case SortEnum.SortByCollectionNameASC:
                    return "CollectionName ASC";

                case SortEnum.SortByCollectionNameDESC:
                    return "CollectionName DESC";

                case SortEnum.SortByStartDateASC:
                    return "StartDate ASC, CollectionName ASC";

                case SortEnum.SortByStartDateDESC:
                    return "StartDate DESC, CollectionName DESC";

                case SortEnum.SortByEndDateASC:
                    return "EndDate ASC, CollectionName ASC";

                case SortEnum.SortByEndDateDESC:
                    return "EndDate DESC, CollectionName DESC";

                case SortEnum.SortByRightsASC:
                    return "AdminRightsValue ASC, AccessRightsValue ASC";

                case SortEnum.SortByRightsDESC:
                    return "AdminRightsValue DESC, AccessRightsValue DESC";

                default:
                    return String.Empty;
            }
        }

        public static SortEnum GetSortEnumFromString(string sortString)
        {
            // Only these exact, case-sensitive single-column strings are recognized; any other
            // text, including different casing or extra columns, yields SortByChannelNameASC, and
            // a null argument throws NullReferenceException from the Equals call.
            if (sortString.Equals("ChannelName ASC"))
            {
                return SortEnum.SortByChannelNameASC;
            }
            else if (sortString.Equals("ChannelName DESC"))
            {
                return SortEnum.SortByChannelNameDESC;
            }
            else if (sortString.Equals("CollectionName ASC"))
            {
                return SortEnum.SortByCollectionNameASC;
            }
            else if (sortString.Equals("CollectionName DESC"))
            {
                return SortEnum.SortByCollectionNameDESC;
            }
            else if (sortString.Equals("StartDate ASC"))
            {
                return SortEnum.SortByStartDateASC;
            }
            else if (sortString.Equals("StartDate DESC"))
            {
                return SortEnum.SortByStartDateDESC;
            }
            else if (sortString.Equals("EndDate ASC"))
            {
                return SortEnum.SortByEndDateASC;
            }
            else if (sortString.Equals("EndDate DESC"))
            {
                return SortEnum.SortByEndDateDESC;
            }
            else if (sortString.Equals("Rights ASC"))
            {
                return SortEnum.SortByRightsASC;
            }
            else if (sortString.Equals("Rights DESC"))
            {
                return SortEnum.SortByRightsDESC;
            }
            else
            {
                return SortEnum.SortByChannelNameASC;
            }
        }
    }
}
