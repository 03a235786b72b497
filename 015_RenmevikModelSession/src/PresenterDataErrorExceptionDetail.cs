namespace Renmevik.Model.Session
{
    /// <summary>
    /// What went wrong with the presenter data.
    /// </summary>
    public enum PresenterDataErrorExceptionDetail
    {
        SecurityTokenError,
        ErrorAppVersionIsOutdatedUpgradeRequired,
        SessionsPresentNotFound,
    }
}
