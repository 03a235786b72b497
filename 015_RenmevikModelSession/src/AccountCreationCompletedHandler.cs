using Renmevik.DCPSecurity.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the successful completion of an account creation.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="accountCreationResult">The account creation result.</param>
    public delegate void AccountCreationCompletedHandler(object sender, CreateAccountResult accountCreationResult);
}
