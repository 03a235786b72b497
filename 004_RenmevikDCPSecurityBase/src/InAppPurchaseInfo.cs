/*
 * Holds the stored state of one in-app purchase, linking an account and a license to store
 * identifiers and the latest expiry. The store is derived from the product id through
 * InAppProductInfo.
 */
namespace Renmevik.DCPSecurity.Base
{
  using System;

  public class InAppPurchaseInfo
  {
    #region Public Properties

    public int PurchaseId { get; set; }

    /// <summary>
    /// Example: "com.renmevik.ios.test.elite.1month"
    /// </summary>
    public string InAppProductId { get; set; }

    public int AccountId { get; set; }

    public int LicenseId { get; set; }

    /// <summary>
    /// https://developer.apple.com/documentation/storekit/1420731-apprecEipt
    /// </summary>
    public string LatestReceiptData { get; set; }

    public string OriginalTransactionId { get; set; }

    public string PurchaseToken { get; set; }

    public bool IsTestPurchase { get; set; }

    public DateTime LatestExpirationDate { get; set; }

    public DateTime LatestChangeDate { get; set; }

    /// <summary>
    /// Recomputed on every read from InAppProductId, so it cannot disagree with the id. Reading it
    /// while the id is null throws.
    /// </summary>
    public bool IsAppleInApp => InAppProductInfo.IsAppleInAppFromProductId(InAppProductId);

    public bool IsGoogleInApp => InAppProductInfo.IsGoogleInAppFromProductId(InAppProductId);

    #endregion Public Properties
  }
}
