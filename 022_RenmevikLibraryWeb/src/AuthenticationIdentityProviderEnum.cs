namespace Renmevik.Library.Web
{
    /// <summary>
    /// The social identity providers a user may sign in with; the names are also the keys of the
    /// authentication configuration.
    /// </summary>
    public enum AuthenticationIdentityProviderEnum
    {
        Facebook,
        Microsoft,
        Google
    }
}
