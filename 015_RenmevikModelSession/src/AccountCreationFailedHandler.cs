using Renmevik.DCPSecurity.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the failure of an account creation.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="creationStatus">The creation status.</param>
    /// <param name="exception">The error.</param>
    public delegate void AccountCreationFailedHandler(object sender, CreateAccountOperationStatusEnum creationStatus, System.Exception exception);
}
