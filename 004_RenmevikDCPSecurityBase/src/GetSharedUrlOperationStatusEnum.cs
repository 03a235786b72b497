namespace Renmevik.DCPSecurity.Base
{
  using System.Runtime.Serialization;

  /// <summary>
  /// GetSharedUrlOperationStatusEnum
  /// </summary>
  [DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013")]
  public enum GetSharedUrlOperationStatusEnum : int
  {
    /// <summary>
    /// OK
    /// </summary>
    [EnumMember()]
    Ok = 0,

    /// <summary>
    /// Media does not exist.
    /// </summary>
    [EnumMember()]
    MediaDoesNotExist = 1,

    /// <summary>
    /// Security token has not sufficient rights.
    /// </summary>
    [EnumMember()]
    SecurityTokenHasNotRights = 2,

    /// <summary>
    /// Not OK
    /// </summary>
    [EnumMember()]
    NotOk = 99,
  }
}
