namespace Renmevik.Library.Base
{
    /// <summary>
    /// One entry of a keyword manager: a keyword and its options.
    /// </summary>
    public class KeywordManagerItem
    {
        private readonly KeywordManagerRawItem m_rawItem;

        public KeywordManagerItem(KeywordManagerRawItem rawItem)
        {
            m_rawItem = rawItem;
        }

        public KMKeyword.RequiredEnum? RequiredOption
        {
            get { return m_rawItem.RequiredOption; }
        }

        /// <summary>
        /// A copy of the entry's keyword; null when it has none.
        /// </summary>
        public Keyword ToBaseKeyword()
        {
            return m_rawItem.Keyword == null ? null : new Keyword(m_rawItem.Keyword);
        }
    }
}
