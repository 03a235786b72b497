namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles a failed upgrade of the security token.
    /// </summary>
    public delegate void UpgradeSecurityTokenErrorHandler(object sender, System.Exception exception);
}
