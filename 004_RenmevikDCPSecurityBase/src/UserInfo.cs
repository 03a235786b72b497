/*
 * Summarizes the signed-in user for clients: identity, avatar, personal channel and license,
 * serialized with numbered order groups. Defaults of -1, empty strings and Setting.NULL_DATETIME
 * stand for absent values, and the computed properties read them back. Ids above zero mean
 * present, and the null date means a license without an end. The distribution string is turned
 * into LicenseInfo's enum on every read. Avatar colour and initial come from AccountInfo's static
 * helpers, so both classes show the same avatar for the same user name.
 */
using System;
using System.Runtime.Serialization;

namespace Renmevik.DCPSecurity.Base
{
    [DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "UserInfo")]
    public class UserInfo
    {
        public UserInfo()
        {
            AccountId = -1;
            UserName = string.Empty;
            UserEmail = string.Empty;
            AvatarUrl = string.Empty;
            PersonalChannelId = -1;
            LicenseId = -1;
            IsLicenseTrial = false;
            LicenseEndDate = Setting.NULL_DATETIME;
            HasDefaultAvatar = false;
            LicenseDistribution = string.Empty;
            LicenseTypeName = string.Empty;
            IsLicenseAutoRenew = false;
        }

        /// <summary>
        /// Copies every member field by field; a null source gives the same defaults as the
        /// parameterless constructor.
        /// </summary>
        public UserInfo(UserInfo userInfo)
        {
            if (userInfo != null)
            {
                AccountId = userInfo.AccountId;
                UserName = userInfo.UserName;
                UserEmail = userInfo.UserEmail;
                AvatarUrl = userInfo.AvatarUrl;
                PersonalChannelId = userInfo.PersonalChannelId;
                LicenseId = userInfo.LicenseId;
                IsLicenseTrial = userInfo.IsLicenseTrial;
                LicenseEndDate = userInfo.LicenseEndDate;
                HasDefaultAvatar = userInfo.HasDefaultAvatar;
                LicenseDistribution = userInfo.LicenseDistribution;
                LicenseTypeName = userInfo.LicenseTypeName;
                IsLicenseAutoRenew = userInfo.IsLicenseAutoRenew;
            }
            else {
                AccountId = -1;
                UserName = string.Empty;
                UserEmail = string.Empty;
                AvatarUrl = string.Empty;
                PersonalChannelId = -1;
                LicenseId = -1;
                IsLicenseTrial = false;
                LicenseEndDate = Setting.NULL_DATETIME;
                HasDefaultAvatar = false;
                LicenseDistribution = string.Empty;
                LicenseTypeName = string.Empty;
                IsLicenseAutoRenew = false;
            }
        }

        [DataMember(Name = "aid", IsRequired = true, Order = 1)]
        public int AccountId { get; set; }

        [DataMember(Name = "un", IsRequired = true, Order = 1)]
        public string UserName { get; set; }

        [DataMember(Name = "ue", IsRequired = true, Order = 1)]
        public string UserEmail { get; set; }

        [DataMember(Name = "au", IsRequired = false, Order = 1)]
        public string AvatarUrl { get; set; }

        /// <summary>
        /// Each member from Order 2 on is optional, so messages that lack it still deserialize,
        /// leaving the type's default (0, false or null) rather than the constructor's values.
        /// </summary>
        [DataMember(Name = "pcid", IsRequired = false, Order = 2)]
        public long PersonalChannelId { get; set; }

        [DataMember(Name = "lid", IsRequired = false, Order = 3)]
        public int LicenseId { get; set; }

        [DataMember(Name = "ilt", IsRequired = false, Order = 4)]
        public bool IsLicenseTrial { get; set; }

        [DataMember(Name = "led", IsRequired = false, Order = 4)]
        public DateTime LicenseEndDate { get; set; }

        [DataMember(Name = "hda", IsRequired = false, Order = 5)]
        public bool HasDefaultAvatar { get; set; }

        [DataMember(Name = "ld", IsRequired = false, Order = 6)]
        public string LicenseDistribution { get; set; }

        [DataMember(Name = "ltn", IsRequired = false, Order = 6)]
        public string LicenseTypeName { get; set; }

        [DataMember(Name = "ilar", IsRequired = false, Order = 7)]
        public bool IsLicenseAutoRenew { get; set; }

        public string DefaultAvatarBackgroundColor => AccountInfo.GetDefaultAvatarBackgroundColor(UserName);

        public string AvatarInitial => AccountInfo.GetAvatarInitial(UserName);

        /// <summary>
        /// Ids of zero or below, the -1 default included, count as no personal channel.
        /// </summary>
        public bool HasPersonalChannel => PersonalChannelId > 0;

        public bool HasLicense => LicenseId > 0;

        /// <summary>
        /// Only an exact match with the marker counts; both constructors start LicenseEndDate
        /// there.
        /// </summary>
        public bool HasLicenseUnlimitedValidity => LicenseEndDate == Setting.NULL_DATETIME;

        /// <summary>
        /// A set end date earlier than the current UTC time counts as expired; the null date never
        /// expires.
        /// </summary>
        public bool HasLicenseExpired => 
            (!HasLicenseUnlimitedValidity && LicenseEndDate < DateTime.UtcNow);

        /// <summary>
        /// Each of these properties parses LicenseDistribution afresh and compares the result with
        /// one distribution value.
        /// </summary>
        public bool IsWebLicense => 
            LicenseInfo.GetDistributionEnumFromString(LicenseDistribution).Equals(LicenseInfo.DistributionEnum.Web);
        
        public bool IsBackOfficeLicense =>
            LicenseInfo.GetDistributionEnumFromString(LicenseDistribution).Equals(LicenseInfo.DistributionEnum.BackOffice);

        public bool IsEnterpriseLicense => 
            LicenseInfo.GetDistributionEnumFromString(LicenseDistribution).Equals(LicenseInfo.DistributionEnum.Enterprise);

        public bool IsAppleInAppLicense =>
            LicenseInfo.GetDistributionEnumFromString(LicenseDistribution).Equals(LicenseInfo.DistributionEnum.AppleInApp);

        public bool IsGoogleInAppLicense =>
            LicenseInfo.GetDistributionEnumFromString(LicenseDistribution).Equals(LicenseInfo.DistributionEnum.GoogleInApp);

        /// <summary>
        /// True for either app-store distribution, Apple or Google.
        /// </summary>
        public bool IsInAppLicense {
            get {
                return IsAppleInAppLicense || IsGoogleInAppLicense;
            }
        }

        /// <summary>
        /// Builds a display snapshot; ShowInitialInsteadOfAvatar follows HasDefaultAvatar, so a
        /// user with the default avatar is shown as the coloured initial.
        /// </summary>
        public AvatarInfo GetAvatarInfo()
        {
            return new AvatarInfo()
            {
                AccountId = this.AccountId,
                AvatarUrl = this.AvatarUrl,
                UserName = this.UserName,
                BackgroundColor = this.DefaultAvatarBackgroundColor,
                Initial = this.AvatarInitial,
                ShowInitialInsteadOfAvatar = (this.HasDefaultAvatar)
            };
        }
    }
}
