/*
 * Reports to a client whether and where it may upload to a channel: quotas, expiry, owner and
 * action links, serialized as a data contract with short member names. The constructor fills in
 * empty strings, -1 quotas and the null date. The computed properties read those markers: the null
 * date means unlimited validity, and a non-positive maximal quota makes the percentage 100.
 */
using System;
using System.Runtime.Serialization;

namespace Renmevik.DCPSecurity.Base
{
    [DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "ChannelUploadStatus")]
    public class ChannelUploadStatus
    {
        /// <summary>
        /// Data contract serializers create instances without running this constructor, so these
        /// defaults hold only for objects built in code.
        /// </summary>
        public ChannelUploadStatus()
        {
            ChannelLogoUrl = string.Empty;
            MaximalQuotaInMB = -1;
            CurrentQuotaInMB = -1;
            ExpirationDate = Setting.NULL_DATETIME;
            ChannelOwnerName = string.Empty;
            ChannelOwnerEmail = string.Empty;
            CanCreateCollection = false;
            ManageChannelUrl = string.Empty;
            ManageCollectionsUrl = string.Empty;
            UpgradeChannelUrl = string.Empty;
            CanExpandQuota = false;
            CanExtendValidity = false;
            CanExtendFeatures = false;
        }

        [DataMember(Name = "st", IsRequired = false)]
        public ChannelUploadStatusStateEnum State { get; set; }

        [DataMember(Name = "clu", IsRequired = false)]
        public string ChannelLogoUrl { get; set; }

        [DataMember(Name = "ct", IsRequired = false)]
        public ChannelTypeEnum ChannelType { get; set; }

        [DataMember(Name = "mq", IsRequired = false)]
        public long MaximalQuotaInMB { get; set; }

        [DataMember(Name = "cq", IsRequired = false)]
        public long CurrentQuotaInMB { get; set; }

        [DataMember(Name = "ed", IsRequired = false)]
        public DateTime ExpirationDate { get; set; }

        [DataMember(Name = "con", IsRequired = false)]
        public string ChannelOwnerName { get; set; }

        [DataMember(Name = "coe", IsRequired = false)]
        public string ChannelOwnerEmail { get; set; }

        [DataMember(Name = "ceq", IsRequired = false)]
        public bool CanExpandQuota { get; set; }

        [DataMember(Name = "cev", IsRequired = false)]
        public bool CanExtendValidity { get; set; }

        [DataMember(Name = "cef", IsRequired = false)]
        public bool CanExtendFeatures { get; set; }

        [DataMember(Name = "ccc", IsRequired = false)]
        public bool CanCreateCollection { get; set; }

        [DataMember(Name = "mchu", IsRequired = false)]
        public string ManageChannelUrl { get; set; }

        [DataMember(Name = "mcu", IsRequired = false)]
        public string ManageCollectionsUrl { get; set; }

        [DataMember(Name = "uchu", IsRequired = false)]
        public string UpgradeChannelUrl { get; set; }

        public bool IsPremiumChannel => ChannelType.Equals(ChannelTypeEnum.Premium);

        public bool IsPersonalChannel => ChannelType.Equals(ChannelTypeEnum.Standard);

        /// <summary>
        /// Validity counts as unlimited exactly when ExpirationDate still equals the
        /// Setting.NULL_DATETIME marker the constructor sets.
        /// </summary>
        public bool HasUnlimitedValidity => ExpirationDate == Setting.NULL_DATETIME;

        public string ChannelOwnerDisplayName => 
            !string.IsNullOrEmpty(ChannelOwnerName) ? ChannelOwnerName : ChannelOwnerEmail;

        /// <summary>
        /// Empty when there is no e-mail; otherwise the address alone, or prefixed by the quoted
        /// owner name when one is set.
        /// </summary>
        public string ChannelOwnerFullEmail =>
            string.IsNullOrEmpty(ChannelOwnerEmail)
                ? string.Empty
                : (!string.IsNullOrEmpty(ChannelOwnerName) ? "\"" + ChannelOwnerName + "\" <" + ChannelOwnerEmail + ">" : ChannelOwnerEmail);

        public int CurrentQuotaInPercent {
            get {
                // Covers the -1 default and a zero maximum, and so never divides by zero.
                if (MaximalQuotaInMB <= 0)
                    return 100;

                // E.g. 250 of 1000 MB gives 25; 1500 of 1000 gives 150, clamped to 100; Math.Round
                // rounds halves to even, so 1 of 8 (12.5) gives 12.
                double percentQuota = (100.0 * CurrentQuotaInMB) / MaximalQuotaInMB;
                int result = (int)System.Math.Round(percentQuota);
                if (result < 0)
                    return 0;
                if (result > 100)
                    return 100;

                return result;
            }
        }
    }
}
