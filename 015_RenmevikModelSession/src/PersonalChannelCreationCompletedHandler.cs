using Renmevik.DCPSecurity.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the completion of a personal channel creation.
    /// </summary>
    public delegate void PersonalChannelCreationCompletedHandler(object sender, CreateChannelResult creationResult);
}
