using Renmevik.DCPSecurity.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the failure of a personal access creation.
    /// </summary>
    public delegate void PersonalAccessCreationFailedHandler(object sender, CreatePersonalAccessOperationStatusEnum status, System.Exception exception);
}
