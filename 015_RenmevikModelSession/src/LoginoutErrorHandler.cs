using Renmevik.DCPSecurity.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles a failed login or logout.
    /// </summary>
    public delegate void LoginoutErrorHandler(object sender, CreateSecurityTokenResult result, System.Exception exception);
}
