#nullable enable
namespace Renmevik.DCPSecurity.Base
{
  using System.Runtime.Serialization;

  /// <summary>
  /// CreatePersonalAccessOperationStatusEnum
  /// </summary>
  [DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013")]
  public enum CreatePersonalAccessOperationStatusEnum : int
  {
    /// <summary>
    /// OK
    /// </summary>
    [EnumMember()]
    Ok = 0,

    /// <summary>
    /// Not OK
    /// </summary>
    [EnumMember()]
    NotOk = 99,
  }
}
