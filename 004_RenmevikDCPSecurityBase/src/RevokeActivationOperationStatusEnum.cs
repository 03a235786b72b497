#nullable enable
namespace Renmevik.DCPSecurity.Base
{
  using System.Runtime.Serialization;

  /// <summary>
  /// RevokeActivationOperationStatusEnum
  /// </summary>
  [DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013")]
  public enum RevokeActivationOperationStatusEnum : int
  {
    /// <summary>
    /// Valid activation.
    /// </summary>
    [EnumMember()]
    RevokeActivationOk = 0,

    /// <summary>
    /// License code missing.
    /// </summary>
    [EnumMember()]
    LicenseMissing = 1,

    /// <summary>
    /// Activation missing.
    /// </summary>
    [EnumMember()]
    ActivationMissing = 2,

    /// <summary>
    /// Not OK
    /// </summary>
    [EnumMember()]
    RevokeActivationNotOk = 99,
  }
}
