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
