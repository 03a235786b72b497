using Renmevik.DCPSecurity.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the failure of a personal channel creation.
    /// </summary>
    public delegate void PersonalChannelCreationFailedHandler(object sender, CreateChannelOperationStatusEnum status, System.Exception exception);
}
