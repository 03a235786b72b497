namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles an error during an activation creation.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="exception">The error.</param>
    public delegate void CreateActivationErrorHandler(object sender, System.Exception exception);
}
