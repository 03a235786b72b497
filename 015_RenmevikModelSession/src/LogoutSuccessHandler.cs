namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles a successful logout.
    /// </summary>
    public delegate void LogoutSuccessHandler(object sender);
}
