namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the completion of a mail sent through the service host.
    /// </summary>
    public delegate void SendMailCompletedHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
