namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles an error reported to the error manager.
    /// </summary>
    public delegate void PresenterErrorHandler(object sender, System.Exception exception);
}
