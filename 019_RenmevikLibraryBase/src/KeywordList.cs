using System.Collections.Generic;

using Renmevik.Library;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// The ordered keywords of an item (document, scene, segment).
    /// </summary>
    public class KeywordList : List<Keyword>, IKeywordListList
    {
        void IKeywordListList.Add(IKeywordList keyword)
        {
            this.Add((Keyword)keyword);
        }

        /// <summary>
        /// Replaces the keywords of <paramref name="target"/> by copies of these.
        /// </summary>
        public void DeepCopyTo(KeywordList target)
        {
            target.Clear();
            foreach (Keyword keyword in this)
            {
                target.Add(new Keyword(keyword));
            }
        }

        /// <summary>
        /// Replaces the prefix <paramref name="oldPrefix"/> by <paramref name="newPrefix"/> in every
        /// keyword starting with it. The keywords are edited in place, so they keep their identity.
        /// </summary>
        public void EditingModifyPrefix(Keyword oldPrefix, Keyword newPrefix)
        {
            foreach (Keyword keyword in this)
            {
                if (keyword.StartsWith(oldPrefix))
                {
                    keyword.RemoveRange(0, oldPrefix.Count);
                    keyword.InsertRange(0, newPrefix);
                }
            }
        }

        /// <summary>
        /// Removes every keyword starting with <paramref name="prefix"/>.
        /// </summary>
        public void EditingDeletePrefix(Keyword prefix)
        {
            this.RemoveAll(keyword => keyword.StartsWith(prefix));
        }
    }
}
