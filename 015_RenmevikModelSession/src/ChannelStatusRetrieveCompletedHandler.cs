using Renmevik.DCPSecurity.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the retrieval of a channel status.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="status">The channel status.</param>
    public delegate void ChannelStatusRetrieveCompletedHandler(object sender, ChannelStatus status);
}
