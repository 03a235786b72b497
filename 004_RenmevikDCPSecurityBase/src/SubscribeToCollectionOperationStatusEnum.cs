namespace Renmevik.DCPSecurity.Base
{
  /// <summary>
  /// SubscribeToCollectionOperationStatusEnum
  /// </summary>
  public enum SubscribeToCollectionOperationStatusEnum
  {
    /// <summary>
    /// OK
    /// </summary>
    Ok = 0,

    /// <summary>
    /// FeeBasedSubscriptionExistsAlready
    /// </summary>
    FeeBasedSubscriptionExistsAlready = 1,

    /// <summary>
    /// Sending receipt invitation e-mail failed.
    /// </summary>
    SendingInvitationFailed = 2,

    /// <summary>
    /// Not OK
    /// </summary>
    NotOk = 99,
  }
}
