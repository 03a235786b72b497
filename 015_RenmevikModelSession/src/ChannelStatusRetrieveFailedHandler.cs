namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the failure of a channel status retrieval.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="exception">The error.</param>
    public delegate void ChannelStatusRetrieveFailedHandler(object sender, System.Exception exception);
}
