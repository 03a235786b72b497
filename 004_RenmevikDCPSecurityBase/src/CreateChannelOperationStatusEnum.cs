#nullable enable
namespace Renmevik.DCPSecurity.Base
{
  using System.Linq;
  using System.Runtime.Serialization;

  /// <summary>
  /// CreateChannelOperationStatusEnum
  /// </summary>
  [DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013")]
  public enum CreateChannelOperationStatusEnum : int
  {
    /// <summary>
    /// OK
    /// </summary>
    [EnumMember()]
    Ok = 0,

    /// <summary>
    /// Channel name already in use.
    /// </summary>
    [EnumMember()]
    ChannelNameAlreadyInUse = 1,

    /// <summary>
    /// Channel name syntax incorrect.
    /// </summary>
    [EnumMember()]
    ChannelNameSyntaxIncorrect = 2,

    /// <summary>
    /// Default collection name syntax incorrect.
    /// </summary>
    [EnumMember()]
    DefaultCollectionNameSyntaxIncorrect = 3,

    /// <summary>
    /// There has been too many channel creations from the host application.
    /// </summary>
    [EnumMember()]
    ChannelQuotaFromAppReached = 4,

    /// <summary>
    /// Not OK
    /// </summary>
    [EnumMember()]
    NotOk = 99,
  }
}
