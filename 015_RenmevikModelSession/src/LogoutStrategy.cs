namespace Renmevik.Model.Session
{
    /// <summary>
    /// What a logout does with the session.
    /// </summary>
    public enum LogoutStrategy
    {
        Default,
    }
}
