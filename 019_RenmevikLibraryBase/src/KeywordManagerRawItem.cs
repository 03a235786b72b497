namespace Renmevik.Library.Base
{
    /// <summary>
    /// One entry of a keyword manager as the server sends it.
    /// </summary>
    public class KeywordManagerRawItem
    {
    }
}
