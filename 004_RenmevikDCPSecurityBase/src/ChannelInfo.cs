/*
 * Holds a channel's settings and descriptive data and derives its state from them: validity from
 * StartDate, EndDate and IsActivated checked against DateTime.UtcNow, storage in gigabytes and
 * rounded megabytes from byte counts, and a status from activation, expiry and quota, checked in
 * that order. ChannelType uses the nested ChannelTypeEnum; GetChannelType maps it onto the
 * namespace-level enum, and the static converters turn it into its name and back.
 */
using System;

namespace Renmevik.DCPSecurity.Base
{
    /// <summary>
    /// =============================================================
    /// Channel Information
    /// Description : Information specific for a security association
    /// =============================================================
    /// </summary>
    public class ChannelInfo
    {
        // Entity "Channel" properties ------------------
        public long ChannelId { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public Guid AccessId { get; set; }

        public ChannelTypeEnum ChannelType { get; set; }

        public String UserFriendlyLink { get; set; }

        public bool IsEmailNotificationActivated { get; set; }

        public bool IsMobileNotificationActivated { get; set; }

        public bool IsActivated { get; set; }

        public AdminRightsEnum PersCollAdminRightsValue { get; set; }

        public AccessRightsEnum PersCollAccessRightsValue { get; set; }

        public bool PersCollIsLimited { get; set; }

        public int PersCollValidity { get; set; }

        public String PersCollMessage { get; set; }

        public int RevenueSharing { get; set; }

        public String PaypalAccountEmail { get; set; }

        public bool IsMassUploadEnabled { get; set; }

        public bool IsStatsEnabled { get; set; }

        public String StatsTrackerId { get; set; }

        public bool IsApiEnabled { get; set; }

        public Guid ApiAuthorizationId { get; set; }

        public bool IsInteractiveReportsEnabled { get; set; }

        public bool IsWebUploadEnabled { get; set; }

        /// <summary>
        /// Set to true if the Channel Administrator requests to send the MyRenmevik Channel Invitation
        /// </summary>
        public bool SendMyRenmevikInvitation { get; set; }

        /// <summary>
        /// Specify the least secure Mode allowed to access the the service
        /// </summary>
        public LoginSecurityLevelEnum RequiredLoginSecurityLevel { get; set; }

        /// <summary>
        /// Specify the Power BI Group Id
        /// </summary>
        public Guid PowerBIGroupId { get; set; }

        public long MediaServerId { get; set; }

        public long StoredMedia { get; set; }

        // Entity "ChannelInfo" properties ----------------
        public String ChannelName { get; set; }

        public String Description { get; set; }

        public bool IsChannelHidden { get; set; }

        public long DiskQuota { get; set; }

        public String RelatedUrl { get; set; }

        public String FacebookUrl { get; set; }

        public String TwitterUrl { get; set; }

        public String BackGroundColor { get; set; }

        public String LogoUrl { get; set; }

        public String LargeBannerUrl { get; set; }

        public int LargeBannerWidth { get; set; }

        public int LargeBannerHeight { get; set; }

        public String Keywords { get; set; }

        /// <summary>
        /// Specify the maximum number of camera views simultaneously visible for a WEB Recording (Range [1-3])
        /// </summary>
        public int MaxEnabledCameraViewCount { get; set; } = 1;

        // Miscellaneous Properties ---------------
        public bool IsPremiumChannel
        {
            get { return ChannelType.Equals(ChannelTypeEnum.Premium); }
        }

        public bool IsLicensesChannel
        {
            get { return ChannelType.Equals(ChannelTypeEnum.Licenses); }
        }

        public bool IsPersonalChannel
        {
            // Standard is the type reported as personal here.
            get { return ChannelType.Equals(ChannelTypeEnum.Standard); }
        }

        /// <summary>
        /// An EndDate equal to Setting.NULL_DATETIME means no end date, so HasExpired stays false
        /// whatever the clock says.
        /// </summary>
        public bool HasUnlimitedValidity { get { return (EndDate == Setting.NULL_DATETIME); } }

        public bool HasExpired { get { return (!HasUnlimitedValidity && (EndDate < DateTime.UtcNow)); } }

        /// <summary>
        /// Activity here also needs IsActivated, so a deactivated channel is inactive even within
        /// its dates.
        /// </summary>
        public bool IsActiv { get { return IsActivated && (!HasExpired) && (StartDate <= DateTime.UtcNow); } }

        /// <summary>
        /// The division uses Setting.ONE_GB directly, without the rounding that the megabyte values
        /// get.
        /// </summary>
        public double DiskQuotaInGB { get { return DiskQuota / Setting.ONE_GB; } }

        public long DiskQuotaInMB { get { return FormatMegaByteSize(DiskQuota); } }

        public double StoredMediaInGB { get { return StoredMedia / Setting.ONE_GB; } }

        public long StoredMediaInMB { get { return FormatMegaByteSize(StoredMedia); } }

        /// <summary>
        /// Only a count above the default of 1 turns on multiple camera views.
        /// </summary>
        public bool IsMultiCameraViewsEnabled { get { return MaxEnabledCameraViewCount > 1; } }

        //  ----------------
        public ChannelStatusStateEnum GetChannelStatusState()
        {
            // The checks run in a fixed order, so a channel that is both deactivated and expired
            // reports the maintenance lock. The quota test uses >=, so a DiskQuota of 0 reports
            // QuotaHasBeenReached even with no media stored.
            if (!IsActivated)
            {
                return ChannelStatusStateEnum.ChannelTemporaryLockedForMaintenance;
            }
            else if (HasExpired)
            {
                return ChannelStatusStateEnum.ChannelValidityHasExpired;
            }
            else if (StoredMedia >= DiskQuota)
            {
                return ChannelStatusStateEnum.QuotaHasBeenReached;
            }
            else
            {
                return ChannelStatusStateEnum.ChannelIsOk;
            }
        }

        public ChannelUploadStatusStateEnum GetChannelUploadStatusState()
        {
            // Same order and tests as GetChannelStatusState, but it returns the upload-specific
            // enum.
            if (!IsActivated)
            {
                return ChannelUploadStatusStateEnum.ChannelTemporaryLockedForMaintenance;
            }
            else if (HasExpired)
            {
                return ChannelUploadStatusStateEnum.ChannelValidityHasExpired;
            }
            else if (StoredMedia >= DiskQuota)
            {
                return ChannelUploadStatusStateEnum.QuotaHasBeenReached;
            }
            else
            {
                return ChannelUploadStatusStateEnum.ChannelIsOk;
            }
        }

        public Renmevik.DCPSecurity.Base.ChannelTypeEnum GetChannelType()
        {
            // Licenses has no case here and, like Undefined, maps to the outer Undefined value.
            switch (ChannelType)
            {
                case ChannelInfo.ChannelTypeEnum.Premium:
                    return Renmevik.DCPSecurity.Base.ChannelTypeEnum.Premium;

                case ChannelInfo.ChannelTypeEnum.Standard:
                    return Renmevik.DCPSecurity.Base.ChannelTypeEnum.Standard;

                default:
                    return Renmevik.DCPSecurity.Base.ChannelTypeEnum.Undefined;
            }
        }

        /// <summary>
        /// Validates if a security level is valid or not
        /// </summary>
        public static bool IsRequiredLoginSecurityLevelValid(int value) => AccountInfo.IsLoginSecurityLevelValid(value);

        // Converters ------------------
        public static String GetChannelTypeStringFromEnum(ChannelInfo.ChannelTypeEnum channelType)
        {
            // Enum.GetName returns the member name, such as "Premium" for Premium, and null for a
            // value with no named member.
            String channelTypeString = Enum.GetName(typeof(ChannelInfo.ChannelTypeEnum), channelType);

            return channelTypeString;
        }

        public static ChannelInfo.ChannelTypeEnum GetChannelTypeEnumFromString(String channelType)
        {
            // A null or empty string gives Undefined without any parsing.
            if (String.IsNullOrEmpty(channelType))
            {
                return ChannelInfo.ChannelTypeEnum.Undefined;
            }

            // Enum.Parse is case-sensitive here and throws ArgumentException for an unknown name;
            // a numeric string such as "2" parses to Standard.
            ChannelInfo.ChannelTypeEnum channelTypeEnum = (ChannelInfo.ChannelTypeEnum)Enum.Parse(typeof(ChannelInfo.ChannelTypeEnum), channelType);

            return channelTypeEnum;
        }

        private static long FormatMegaByteSize(long byteSize)
        {
            // Rounding the number
            return (long)System.Math.Round((double)byteSize / Setting.ONE_MB);
        }

        /// <summary>
        /// The Channel Type Enum
        /// </summary>
        public enum ChannelTypeEnum
        {
            /// <summary>
            /// Undefined, value 0, is what a new ChannelInfo holds until ChannelType is set.
            /// </summary>
            Undefined = 0,
            Premium,
            Standard,
            Licenses
        }
    }
}
