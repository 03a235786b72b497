namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles a successful upgrade of the security token.
    /// </summary>
    public delegate void UpgradeSecurityTokenSuccessHandler(object sender);
}
