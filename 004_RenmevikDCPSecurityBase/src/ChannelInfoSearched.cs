/*
 * Keeps the few channel fields a search result needs and derives the same type checks as
 * ChannelInfo from its ChannelType. FilterEnum lists the search filters, and the two static
 * converters turn a filter into its member name and back, so a filter stored as text can be
 * restored to its value.
 */
using System;

namespace Renmevik.DCPSecurity.Base
{
    /// <summary>
    /// =============================================================
    /// Channel Information related to searched channel
    /// Description : Small data structure specialized for search only
    /// =============================================================
    /// </summary>
    public class ChannelInfoSearched
    {
        // Miscellaneous properties ------------------
        public String ChannelName { get; set; }

        public Int64 ChannelId { get; set; }

        public DateTime EndDate { get; set; }

        public ChannelInfo.ChannelTypeEnum ChannelType { get; set; }

        public DateTime CreationDate { get; set; }

        // Miscellaneous Properties ---------------
        #region Miscellaneous Properties

        public bool IsPremiumChannel
        {
            get { return ChannelType.Equals(ChannelInfo.ChannelTypeEnum.Premium); }
        }

        public bool IsLicensesChannel
        {
            get { return ChannelType.Equals(ChannelInfo.ChannelTypeEnum.Licenses); }
        }

        public bool IsPersonalChannel
        {
            // Standard is reported as personal, as in ChannelInfo.
            get { return ChannelType.Equals(ChannelInfo.ChannelTypeEnum.Standard); }
        }

        #endregion

        // Filter ----------------
        public enum FilterEnum
        {
            Undefined = 0,

            RecentlyAdded,
            Expired,
            NotExpired,

            Premium,
            Standard,
            Licenses,

            LinkedToBrandedApp,
            MassUploadEnabled,
            StatsEnabled,
            ApiEnabled,
            InteractiveReportsEnabled,
            WebUploadEnabled,
            MultiViewsEnabled,

            HasChannelLicense,
            PremiumDeletable,
            StandardDeletable,
            LicensesDeletable,
            ChannelPrototype
        }

        // Converters ------------------
        public static String GetStringFromEnum(FilterEnum filter)
        {
            // Returns the member name, for example "Expired", or null for a value with no named
            // member.
            String filterString = Enum.GetName(typeof(FilterEnum), filter);

            return filterString;
        }

        public static FilterEnum GetEnumFromString(String filter)
        {
            // Null or empty input yields Undefined; any other text goes through Enum.Parse, which
            // is case-sensitive and throws ArgumentException on an unknown name, so "expired"
            // fails while "Expired" parses.
            if (String.IsNullOrEmpty(filter))
            {
                return FilterEnum.Undefined;
            }

            FilterEnum filterEnum = (FilterEnum)Enum.Parse(typeof(FilterEnum), filter);

            return filterEnum;
        }
    }
}
