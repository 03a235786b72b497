namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the completion of a file upload to the service host.
    /// </summary>
    public delegate void UploadFileCompletedHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
