namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles a failed retrieval of the user info.
    /// </summary>
    public delegate void UserInfoRetrieveErrorHandler(object sender, System.Exception exception);
}
