namespace Renmevik.Library.Base
{
    /// <summary>
    /// Keyword of a keyword manager.
    /// </summary>
    public class KMKeyword
    {
        /// <summary>
        /// Whether the keyword must be given on every item.
        /// </summary>
        public enum RequiredEnum
        {
            NotARequiredKeyword = 0,
            RequiredKeyword = 1,
        }
    }
}
