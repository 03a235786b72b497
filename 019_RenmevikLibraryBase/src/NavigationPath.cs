using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// The navigation steps taken from the root of a navigation tree.
    /// </summary>
    [DataContract]
    public class NavigationPath
    {
        [DataMember]
        public List<NavigationPathItem> Items { get; set; }

        /// <summary>
        /// The keywords of the path's levels that browse by the given source, from the root down.
        /// </summary>
        /// <summary>
        /// True when the path holds <paramref name="keyword"/> for the given source.
        /// </summary>
        public bool ContainsNavigationPathFullKeyword(Keyword keyword, NavigationHeader.NavigationSourceEnum navigationSource)
        {
            return GetNavigationPathFullKeywordList(navigationSource).Contains(keyword);
        }

        public KeywordList GetNavigationPathFullKeywordList(NavigationHeader.NavigationSourceEnum navigationSource)
        {
            KeywordList keywordList = new KeywordList();
            if (this.Items != null)
            {
                foreach (NavigationPathItem item in this.Items)
                {
                    if (item.NavigationSource == navigationSource && item.Keyword != null)
                    {
                        keywordList.Add(item.Keyword);
                    }
                }
            }
            return keywordList;
        }
    }
}
