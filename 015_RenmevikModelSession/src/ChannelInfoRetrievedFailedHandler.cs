namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the failure of a channel info retrieval.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="exception">The error.</param>
    public delegate void ChannelInfoRetrievedFailedHandler(object sender, System.Exception exception);
}
