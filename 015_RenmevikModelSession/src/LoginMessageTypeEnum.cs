namespace Renmevik.Model.Session
{
    /// <summary>
    /// The kind of login page asked for.
    /// </summary>
    public enum LoginMessageTypeEnum
    {
        Login,
        SignIn,
    }
}
