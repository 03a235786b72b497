/*
 * Records the outcome of validating one store receipt: the raw receipt data, the store's status
 * code, dates, flags and an operation status. The store is derived from the product id prefix
 * rather than stored.
 */
namespace Renmevik.DCPSecurity.Base
{
  using System;

  public class InAppReceiptInfo
  {
    #region Public Properties

    public int ReceiptId { get; set; }

    /// <summary>
    /// Example: "com.renmevik.ios.test.elite.1month"
    /// </summary>
    public string InAppProductId { get; set; }

    public int AccountId { get; set; }

    public ValidateReceiptOperationStatusEnum OperationStatus { get; set; }

    /// <summary>
    /// https://developer.apple.com/documentation/storekit/1420731-apprecEipt
    /// </summary>
    public string ReceiptData { get; set; }

    public string OriginalTransactionId { get; set; }

    /// <summary>
    /// https://developer.apple.com/documentation/appstorereceipts/status
    /// </summary>
    public int ValidationStatus { get; set; }

    public DateTime PurchaseDate { get; set; }

    public DateTime ExpirationDate { get; set; }

    public bool IsTrialPeriod { get; set; }

    public bool IsAutoRenewal { get; set; }

    public string PurchaseToken { get; set; }

    public bool IsPurchaseValid { get; set; }

    public string LatestOrderId { get; set; }

    /// <summary>
    /// Follow up token when an existing subscription is upgraded for example.
    /// </summary>
    public string LinkedPurchaseToken { get; set; }

    public bool IsCanceledOrExpired { get; set; }

    public bool IsPurchaseAcknowledged { get; set; }

    public bool IsTestPurchase { get; set; }

    public string ClientSource { get; set; }

    /// <summary>
    /// Both flags go through InAppProductInfo, so changing its prefixes changes how every receipt
    /// is classified.
    /// </summary>
    public bool IsAppleInApp => InAppProductInfo.IsAppleInAppFromProductId(InAppProductId);

    public bool IsGoogleInApp => InAppProductInfo.IsGoogleInAppFromProductId(InAppProductId);

    #endregion Public Properties
  }
}
