/*
 * Holds a keyword as its own list of parts and renders it by joining them with "/", so parts [a,
 * b] give "a/b", both here and for a Keyword.
 */
using System.Collections.Generic;
using Renmevik.Library.Base;

namespace Renmevik.Model.Drawing
{
    public class KeywordNode : IKeywordNode
    {
        public KeywordNode(IEnumerable<string> keywordParts)
        {
            // The copy keeps later changes to the caller's sequence out of the node.
            KeywordParts = new List<string>(keywordParts);
        }

        public IList<string> KeywordParts { get; private set; }

        public string KeywordString
        {
            get { return string.Join("/", KeywordParts); }
        }

        public TempNodeFlags TempFlags { get; set; }

        /// <summary>
        /// The keyword string of a node showing <paramref name="keyword"/>.
        /// </summary>
        public static string KeywordStringFromStringList(Keyword keyword)
        {
            return string.Join("/", keyword);
        }
    }
}
