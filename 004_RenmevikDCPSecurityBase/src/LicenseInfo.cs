/*
 * Holds one license record and derives its state from the stored fields. Distribution, status,
 * trial and price ids, end dates, and device and lifetime flags feed read-only predicates, and
 * several predicates are built from others (IsUnlinked from the distribution checks, IsRefundable
 * from HasExpired). Nothing is cached, so each read recomputes from the current properties and,
 * for dates, from the current UTC clock. Static helpers convert the nested enums to and from their
 * names.
 */
using System;

namespace Renmevik.DCPSecurity.Base
{
    public class LicenseInfo
    {
        public int LicenseId { get; set; }
        public LicenseSportInfo LicenseSport { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime DisplayedEndDate { get; set; }
        public LicenseStatusEnum LicenseStatus { get; set; }
        public DateTime StatusDate { get; set; }
        public DistributionEnum Distribution { get; set; }
        public string DistributionEmail { get; set; }
        public bool Trial { get; set; }
        public int TargetAccountId { get; set; }
        public long TargetCloudId { get; set; }
        public int TargetPriceId { get; set; }
        public bool AutoRenew { get; set; }
        public Guid AccessId { get; set; }
        public string WebSource { get; set; }
        public string Description { get; set; }
        public bool IsModified { get; set; }
        public int MaxComputerDeviceCount { get; set; }
        public int MaxMobileDeviceCount { get; set; }
        public bool IsDeviceBased { get; set; }
        public bool IsLifeTime { get; set; }
        public DateTime UpdateAccessEndDate { get; set; }
        public int CustomActivationValidityInDays { get; set; }

        /// <summary>
        /// This and Sport dereference LicenseSport, so they throw NullReferenceException while it
        /// is unset, and so can IsSportDefined, IsConvertibleToEnterprise and CanUpgradeToOnline,
        /// which read them.
        /// </summary>
        public LicenseTypeInfo LicenseType { get { return LicenseSport.LicenseType; } }
        public string Sport { get { return LicenseSport.Sport; } }

        public bool IsSportDefined { get { return !String.IsNullOrEmpty(Sport); } }

        public bool IsLicenseActive { get { return LicenseStatus.Equals(LicenseStatusEnum.Active); } }
        public bool IsLicenseDeleted { get { return LicenseStatus.Equals(LicenseStatusEnum.Deleted); } }

        /// <summary>
        /// Back-office or enterprise licenses count as unlinked while TargetAccountId is zero or
        /// negative; BackOffice with id 0 is unlinked, with id 42 it is linked.
        /// </summary>
        public bool IsBackOfficeUnlinked { get { return IsBackOffice && !(TargetAccountId > 0); } }
        public bool IsEnterpriseUnlinked { get { return IsEnterprise && !(TargetAccountId > 0); } }
        public bool IsUnlinked { get { return IsBackOfficeUnlinked || IsEnterpriseUnlinked; } }

        public bool IsWeb { get { return Distribution.Equals(DistributionEnum.Web); } }
        public bool IsBackOffice { get { return Distribution.Equals(DistributionEnum.BackOffice); } }
        public bool IsEnterprise { get { return Distribution.Equals(DistributionEnum.Enterprise); } }
        public bool IsAppleInApp { get { return Distribution.Equals(DistributionEnum.AppleInApp); } }
        public bool IsGoogleInApp { get { return Distribution.Equals(DistributionEnum.GoogleInApp); } }

        public bool IsInApp { get { return IsAppleInApp || IsGoogleInApp; } }

        /// <summary>
        /// Web licenses always qualify; in-app ones only when AutoRenew is off, so an auto-renewing
        /// Apple in-app license gives false.
        /// </summary>
        public bool IsConvertibleToBackOffice { get { return IsWeb || (IsInApp && !AutoRenew); } }

        public bool IsConvertibleToEnterprise
        {
            get { return IsBackOffice && !IsUnlinked && !IsSportDefined && !IsDeviceBased && !IsLifeTime; }
        }

        /// <summary>
        /// A license with unlimited validity never counts as expired, so it stays refundable while
        /// it is web and not a trial.
        /// </summary>
        public bool IsRefundable { get { return IsWeb && !HasExpired && !Trial; } }

        public bool IsTrialWithCC { get { return Trial && TargetPriceId > 0; } }
        public bool IsTrialWithoutCC { get { return Trial && !(TargetPriceId > 0); } }

        public bool IsRecurringPayment { get { return IsWeb && TargetPriceId > 0; } }

        public bool HasUnlimitedValidity { get { return DisplayedEndDate == Setting.NULL_DATETIME; } }
        /// <summary>
        /// DateTime comparison ignores Kind, so DisplayedEndDate and UpdateAccessEndDate must hold
        /// UTC values for these checks against UtcNow to be right.
        /// </summary>
        public bool HasExpired { get { return !HasUnlimitedValidity && (DisplayedEndDate < DateTime.UtcNow); } }

        public bool HasUnlimitedUpdateAccessValidity { get { return UpdateAccessEndDate == Setting.NULL_DATETIME; } }
        public bool HasUpdateAccessExpired { get { return !HasUnlimitedUpdateAccessValidity && (UpdateAccessEndDate < DateTime.UtcNow); } }

        public bool CanUpgradeToOnline
        {
            get
            {
                if(!LicenseSport.IsUpOrDowngradableOnlineFrom || HasUnlimitedValidity || IsLifeTime || IsDeviceBased)
                {
                    return false;
                }

                // Web licenses pass; others pass only once expired and not auto-renewing, such as
                // a back-office license with a past end date and AutoRenew false.
                return IsWeb || (HasExpired && !AutoRenew);
            }
        }

        public enum DistributionEnum
        {
            Undefined = 0,
            Web = 1,
            BackOffice = 2,
            Enterprise = 3,
            AppleInApp = 4,
            GoogleInApp = 5
        };

        public enum LicenseStatusEnum
        {
            Undefined = 0,
            Active = 1,
            Deleted = 2
        };

        public static string GetLicenseStatusStringFromEnum(LicenseStatusEnum licenseStatus)
        {
            return Enum.GetName(typeof(LicenseStatusEnum), licenseStatus);
        }

        public static LicenseStatusEnum GetLicenseStatusEnumFromString(string licenseStatusString)
        {
            // Parsing is case-sensitive: "Active" gives Active but "active", null or empty text
            // give Undefined; numeric text also parses, so "2" gives Deleted.
            if (Enum.TryParse(licenseStatusString, false, out LicenseStatusEnum licenseStatus))
            {
                return licenseStatus;
            }

            return LicenseStatusEnum.Undefined;
        }

        public static string GetDistributionStringFromEnum(DistributionEnum distribution)
        {
            return Enum.GetName(typeof(DistributionEnum), distribution);
        }

        public static DistributionEnum GetDistributionEnumFromString(string distributionString)
        {
            // Same rules as the status parser: exact-case names, with null, empty or unknown text
            // giving Undefined.
            if (Enum.TryParse(distributionString, false, out DistributionEnum distribution))
            {
                return distribution;
            }

            return DistributionEnum.Undefined;
        }
    }
}
