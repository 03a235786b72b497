using Renmevik.DCPSecurity.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the successful completion of an external account creation.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="result">The security token result.</param>
    public delegate void ExternalAccountCreationCompletedHandler(object sender, CreateSecurityTokenResult result);
}
