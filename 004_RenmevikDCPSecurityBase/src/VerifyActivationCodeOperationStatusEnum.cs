namespace Renmevik.DCPSecurity.Base
{
  /// <summary>
  /// VerifyActivationCodeOperationStatusEnum
  /// </summary>
  public enum VerifyActivationCodeOperationStatusEnum
  {
    /// <summary>
    /// VerifyActivationCodeOk
    /// </summary>
    VerifyActivationCodeOk = 0,

    /// <summary>
    /// SignatureCheckFailed
    /// </summary>
    SignatureCheckFailed = 1,

    /// <summary>
    /// ActivationExpired
    /// </summary>
    ActivationExpired = 2,

    /// <summary>
    /// RefreshPeriodIncorrect
    /// </summary>
    RefreshPeriodIncorrect = 3,

    /// <summary>
    /// FeaturesMissing
    /// </summary>
    FeaturesMissing = 4,

    /// <summary>
    /// VerifyActivationCodeNotOk
    /// </summary>
    VerifyActivationCodeNotOk = 99
  }
}
