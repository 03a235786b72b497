#nullable enable
namespace Renmevik.DCPSecurity.Base
{
  using System.Runtime.Serialization;

  /// <summary>
  /// DeleteCollectionOperationStatusEnum
  /// </summary>
  [DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013")]
  public enum DeleteCollectionOperationStatusEnum : int
  {
    /// <summary>
    /// OK
    /// </summary>
    [EnumMember()]
    Ok = 0,

    /// <summary>
    /// Collection is not in personal channel.
    /// </summary>
    [EnumMember()]
    CollectionNotInPersonalChannel = 1,
    
    /// <summary>
    /// Not OK
    /// </summary>
    [EnumMember()]
    NotOk = 99,
  }
}
