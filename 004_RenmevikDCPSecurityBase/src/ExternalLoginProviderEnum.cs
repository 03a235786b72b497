#nullable enable
namespace Renmevik.DCPSecurity.Base
{
  using System.Runtime.Serialization;

  /// <summary>
  /// ExternalLoginProviderEnum
  /// </summary>
  [DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013")]
  public enum ExternalLoginProviderEnum : int
  {
    /// <summary>
    /// Facebook
    /// </summary>
    [EnumMember()]
    facebook = 0,

    /// <summary>
    /// Twitter
    /// </summary>
    [EnumMember()]
    twitter = 1,

    /// <summary>
    /// Google
    /// </summary>
    [EnumMember()]
    google = 2,

    /// <summary>
    /// Microsoft
    /// </summary>
    [EnumMember()]
    microsoft = 3,

    /// <summary>
    /// The International System of Identity Data Sharing (ISIS).
    /// </summary>
    [EnumMember()]
    isis = 4,

    /// <summary>
    /// Apple
    /// </summary>
    [EnumMember()]
    apple = 5,
  }
}
