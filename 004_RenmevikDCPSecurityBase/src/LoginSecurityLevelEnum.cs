#nullable enable
namespace Renmevik.DCPSecurity.Base
{
  /// <summary>
  /// LoginSecurityLevelEnum
  /// </summary>
  public enum LoginSecurityLevelEnum
  {
    /// <summary>
    /// Security level 1.
    /// </summary>
    Level1 = 1,

    /// <summary>
    /// Security level 2.
    /// </summary>
    Level2 = 2,
  }
}
