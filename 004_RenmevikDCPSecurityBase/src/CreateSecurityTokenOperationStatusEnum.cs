#nullable enable
namespace Renmevik.DCPSecurity.Base
{
  /// <summary>
  /// CreateSecurityTokenOperationStatusEnum
  /// </summary>
  public enum CreateSecurityTokenOperationStatusEnum
  {
    /// <summary>
    /// IDS token ok.
    /// </summary>
    TokenOk = 0,

    /// <summary>
    /// Invalid user name.
    /// </summary>
    InvalidUserName = 1,

    /// <summary>
    /// Invalid user password.
    /// </summary>
    InvalidPassword = 2,

    /// <summary>
    /// Account is locked.
    /// </summary>
    AccountIsLocked = 3,

    /// <summary>
    /// Invalid domain for this user name.
    /// </summary>
    InvalidDomain = 4,

    /// <summary>
    /// Automatic login failed.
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
    /// Invalid IDS token.
    /// </summary>
    TokenInvalid = 99,

    // Names read by the client, after the originals so the wire keeps the original names.
    Success = TokenOk,
    InvalidUser = InvalidUserName,
    LockedUser = AccountIsLocked,
    InvalidEmail = ExternalLoginEmailIncorrectSyntax,
    MaintenanceError = SqlServerNotAccessible,
    Unknown = TokenInvalid,

    // Client-only states, never sent by the server.
    NotLoggedIn = 100,
    ErrorOccurredWhileLoggingIn = 101,
  }
}
