namespace Renmevik.Model.Session
{
    /// <summary>
    /// Identifies one asynchronous request: the caller keeps the token it sent and compares it
    /// with the one the completion event brings back. Tokens are compared by reference.
    /// </summary>
    public sealed class QueryToken
    {
        internal QueryToken()
        {
        }
    }
}
