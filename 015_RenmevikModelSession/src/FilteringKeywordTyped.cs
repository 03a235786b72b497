using Renmevik.Library.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// A filter keyword, marked as a document or a segment keyword.
    /// </summary>
    public class FilteringKeywordTyped
    {
        private FilteringKeyword m_keyword;

        public FilteringKeywordTyped(FilteringKeyword keyword, FilteringKeywordTypeEnum type)
        {
            m_keyword = keyword;
            this.FilteringKeywordType = type;
        }

        public FilteringKeywordTypeEnum FilteringKeywordType { get; private set; }

        /// <summary>
        /// The keyword filtered on.
        /// </summary>
        public Keyword ToBaseKeyword()
        {
            return m_keyword.Keyword;
        }
    }
}
