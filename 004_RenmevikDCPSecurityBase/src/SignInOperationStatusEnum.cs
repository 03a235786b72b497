#nullable enable
namespace Renmevik.DCPSecurity.Base
{
  /// <summary>
  /// SignInOperationStatusEnum
  /// </summary>
  public enum SignInOperationStatusEnum
  {
    /// <summary>
    /// Sign in ok.
    /// </summary>
    SignInOk = 0,

    /// <summary>
    /// Invalid user name.
    /// </summary>
    InvalidUserName = 1,

    /// <summary>
    /// Invalid user password.
    /// </summary>
    InvalidPassword = 2,

    /*
     * For certain legacy users who have no password, because the
     * registration wget or trhough anonymous REST service, Sign In
     * returns this error. This error was no more used after
     * switching to Facebook and Google logins.
     */
    /// <summary>
    /// Wget login is not anymore allowed.
    /// </summary>
    HasNoPassword = 3,

    /// <summary>
    /// Account is locked.
    /// </summary>
    AccountIsLocked = 4,

    /// <summary>
    /// Sign in automatically anonymous temporarily.
    /// </summary>
    AutomaticLoginFailed = 5,

    /// <summary>
    /// Email login failed due to invalid email syntax.
    /// </summary>
    ExternalLoginEmailIncorrectSyntax = 6,

    /// <summary>
    /// External login failed because email was null or empty.
    /// </summary>
    ExternalLoginEmailMissing = 7,

    /// <summary>
    /// Sql server login failed because SQL Server was not accessible.
    /// </summary>
    SqlServerNotAccessible = 8,

    /// <summary>
    /// Sql server login failed because SQL server login was disabled.
    /// </summary>
    SqlServerLoginDisabled = 9,

    /// <summary>
    /// Sign in failed general error.
    /// </summary>
    SignInFailed = 99
  }
}
