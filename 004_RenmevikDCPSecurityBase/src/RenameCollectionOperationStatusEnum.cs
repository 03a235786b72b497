#nullable enable
namespace Renmevik.DCPSecurity.Base
{
  using System.Runtime.Serialization;

  /// <summary>
  /// RenameCollectionOperationStatusEnum
  /// </summary>
  [DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013")]
  public enum RenameCollectionOperationStatusEnum : int
  {
    /// <summary>
    /// OK
    /// </summary>
    [EnumMember()]
    Ok = 0,

    /// <summary>
    /// Collection name already in use.
    /// </summary>
    [EnumMember()]
    CollectionNameAlreadyInUse = 1,

    /// <summary>
    /// Collection name syntax incorrect.
    /// </summary>
    [EnumMember()]
    CollectionNameSyntaxIncorrect = 2,

    /// <summary>
    /// Not OK
    /// </summary>
    [EnumMember()]
    NotOk = 99,
  }
}
