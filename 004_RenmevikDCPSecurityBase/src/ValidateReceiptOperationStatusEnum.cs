namespace Renmevik.DCPSecurity.Base
{
  /// <summary>
  /// ValidateReceiptOperationStatusEnum
  /// </summary>
  public enum ValidateReceiptOperationStatusEnum
  {
    /// <summary>
    /// ValidateReceiptOk
    /// </summary>
    ValidateReceiptOk = 0,

    /// <summary>
    /// InAppProductIdMissing
    /// </summary>
    InAppProductIdMissing = 1,

    /// <summary>
    /// ValidateReceiptFailed
    /// </summary>
    ValidateReceiptFailed = 2,

    /// <summary>
    /// InvalidInAppProductId
    /// </summary>
    InvalidInAppProductId = 3,

    /// <summary>
    /// OriginalTransactionUsed
    /// </summary>
    OriginalTransactionUsed = 4,

    /// <summary>
    /// InvalidLicense
    /// </summary>
    InvalidLicense = 5,

    /// <summary>
    /// UpdateLicenseFailed
    /// </summary>
    UpdateLicenseFailed = 6,

    /// <summary>
    /// InvalidPurchaseKind
    /// </summary>
    InvalidPurchaseKind = 7,

    /// <summary>
    /// InvalidPurchase
    /// </summary>
    InvalidPurchase = 8,

    /// <summary>
    /// InvalidStartAndEnd
    /// </summary>
    InvalidStartAndEnd = 9,

    /// <summary>
    /// IsCanceledOrExpired
    /// </summary>
    IsCanceledOrExpired = 10,

    /// <summary>
    /// PurchaseTokenUsed
    /// </summary>
    PurchaseTokenUsed = 11,

    /// <summary>
    /// ValidateReceiptNotOk
    /// </summary>
    ValidateReceiptNotOk = 99
  }
}
