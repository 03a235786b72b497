namespace Renmevik.Library.Base
{
    /// <summary>
    /// One entry of a keyword manager as the server sends it.
    /// </summary>
    public class KeywordManagerRawItem
    {
        public Keyword Keyword { get; set; }

        /// <summary>
        /// The keyword's options; null when none were set.
        /// </summary>
        public KMKeyword.RequiredEnum? RequiredOption { get; set; }
    }
}
