/*
 * Declares plain status enums without data contracts. The activation enum gives several names to
 * the same numbers.
 */
namespace Renmevik.DCPSecurity.Base
{
  public enum CreateActivationOperationStatusEnum
  {
    CreateActivationOk = 0,
    ClockMismatch = 1,
    ActivationQuotaReached = 2,
    LicenseMissing = 3,
    LicenseExpired = 4,
    ProductNotAllowed = 5,
    TrialQuotaReached = 6,
    VersionNotAuthorized = 7,
    InvalidProofOfPurchase = 8,
    DeviceIdMissing = 9,
    CreateActivationNotOk = 99,

    // Names read by the client, after the originals so the wire keeps the original names.
    cacsSuccess = CreateActivationOk,
    cacsClockSetForwardTimeError = ClockMismatch,
    cacsAccountActivationQuotaOvershot = ActivationQuotaReached,
    DeviceQuotaReachedFailure = ActivationQuotaReached,
    cacsDistributorLicenseQuotaError = LicenseMissing,
    NoLicense = LicenseMissing,
    cacsDistributorExpirationLimitError = LicenseExpired,
    ExpiredSubscriptionFailure = LicenseExpired,
    cacsDistributorProductExpirationError = ProductNotAllowed,
    cacsDistributorTrialQuotaError = TrialQuotaReached
  }

  public enum ChangeCollectionTypeOperationStatusEnum
  {
    /// <summary>
    /// Only 0 and 99 are named. Any other number cast to these enums is still a valid value, just
    /// one with no name.
    /// </summary>
    Ok = 0,
    NotOk = 99
  }

  public enum CollectionSubscriberListOperationStatusEnum
  {
    Ok = 0,
    NotOk = 99
  }
}
