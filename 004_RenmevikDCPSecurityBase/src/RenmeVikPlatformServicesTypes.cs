/*
 * Declares the status and type enums exchanged by the platform services under the 2013 contract
 * namespace. With DataContract on an enum, only members marked EnumMember are serialized, and they
 * travel by name.
 */
namespace Renmevik.DCPSecurity.Base
{
  using System;
  using System.Runtime.Serialization;

  [DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "CreateAccountOperationStatusEnum")]
  public enum CreateAccountOperationStatusEnum
  {
    /// <summary>
    /// Because values travel by name, renumbering a member leaves the wire unchanged, but renaming
    /// one breaks it.
    /// </summary>
    [EnumMember]
    AccountOk = 0,
    [EnumMember]
    UsernameAlreadyInUse = 1,
    [EnumMember]
    EmailAlreadyInUse = 2,
    [EnumMember]
    UserNameIncorrectSyntax = 3,
    [EnumMember]
    EmailIncorrectSyntax = 4,
    [EnumMember]
    PasswordIncorrectSyntax = 5,
    [EnumMember]
    AccountQuotaFromAppReached = 6,
    [EnumMember]
    PasswordStrengthTooWeak = 7,
    [EnumMember]
    AccountNotOk = 99,
  }

  [DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "ChannelTypeEnum")]
  public enum ChannelTypeEnum
  {
    [EnumMember]
    Undefined = 0,
    [EnumMember]
    Premium = 1,
    [EnumMember]
    Standard = 2,
    /// <summary>
    /// Obsolete with error set to true makes any code that names Free fail to compile, while
    /// EnumMember keeps the value 3 readable from the wire.
    /// </summary>
    [Obsolete("Free channels no longer exist", true)]
    [EnumMember]
    Free = 3
  }

  [DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "ChannelUploadStatusStateEnum")]
  public enum ChannelUploadStatusStateEnum
  {
    [EnumMember]
    ChannelIsOk = 0,
    [EnumMember]
    QuotaHasBeenReached = 1,
    [EnumMember]
    ChannelValidityHasExpired = 2,
    [EnumMember]
    ChannelTemporaryLockedForMaintenance = 3
  }

  /// <summary>
  /// It has the same four values as ChannelUploadStatusStateEnum but is a separate contract. A
  /// value of one must be cast to move to the other, and 0 to 3 map one to one.
  /// </summary>
  [DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "ChannelStatusStateEnum")]
  public enum ChannelStatusStateEnum
  {
    [EnumMember]
    ChannelIsOk = 0,
    [EnumMember]
    QuotaHasBeenReached = 1,
    [EnumMember]
    ChannelValidityHasExpired = 2,
    [EnumMember]
    ChannelTemporaryLockedForMaintenance = 3,
    // Names read by the client; without EnumMember they are not on the wire.
    QuotaExceeded = QuotaHasBeenReached,
    Expired = ChannelValidityHasExpired,
    Locked = ChannelTemporaryLockedForMaintenance
  }

  [DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "CollectionAccessTypeEnum")]
  public enum CollectionAccessTypeEnum
  {
    [EnumMember]
    Public = 0,
    [EnumMember]
    Limited = 1,
    [EnumMember]
    Private = 2
  }
}
