using Renmevik.DCPSecurity.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles a successful login.
    /// </summary>
    public delegate void LoginSuccessHandler(object sender, CreateSecurityTokenResult result);
}
