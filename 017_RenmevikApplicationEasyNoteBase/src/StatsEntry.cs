/*
 * Counts the keywords of added and removed segments, both per keyword and per category (the First
 * value), and separately keeps counts of keyword-list combinations matched by containment. Each
 * count is removed when it would drop from one to zero, so no count goes below one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Renmevik.Library.Base;
using Renmevik.Library;
using Renmevik.Model.Session;
using Renmevik.Common;
using Renmevik.Model.Presenter;
using Renmevik.Model.LocalPresenter;
using Renmevik.Model.PresenterCommon;
using Renmevik.Model;
using Renmevik.Windows.Input;
using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Component.ReporterLib;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote;
using Renmevik.Model.WebSession;
using Renmevik.Control.Presenter;

namespace Renmevik.Application.EasyNote.Base
{
    /// <summary>
    /// One keyword-list combination and how many times a matching list was added.
    /// </summary>
    internal class DataEntry
    {
        public IKeywordListList KeywordList;
        public int Count;
    }

    public class StatsEntry
    {
        /// <summary>
        /// Keyed by the keyword objects themselves, so the result depends on their equality and
        /// hashing.
        /// </summary>
        Dictionary<IKeywordList, int> m_keywordCount = new Dictionary<IKeywordList, int>();
        Dictionary<string, int> m_keywordCategoryCount = new Dictionary<string,int>();
        List<DataEntry> m_keywordListCount = new List<DataEntry>();

        public Dictionary<IKeywordList, int> KeywordCount
        {
            get 
            {
                return m_keywordCount;
            }
        }

        public Dictionary<string,int> KeywordCategoryCount
        {
            get
            {
                return m_keywordCategoryCount;
            }
        }

        public void Clear()
        {
            m_keywordListCount.Clear();
            m_keywordCount.Clear();
            m_keywordCategoryCount.Clear();
        }

        /// <summary>
        /// Every keyword of the segment is counted, so a keyword listed twice in one segment adds
        /// two.
        /// </summary>
        internal void AddSegment(IPresenterItemSegment segment)
        {
            foreach (IKeywordList kwl in segment.KeywordList)
            {
                this.AddKeyword(kwl);
            }
        }

        internal void RemoveSegment(IPresenterItemSegment segment)
        {
            foreach (IKeywordList kwl in segment.KeywordList)
            {
                this.RemoveKeyword(kwl);
            }
        }

        /// <summary>
        /// Matches through Keyword.Equals after casting each element to Keyword. A keyword whose
        /// Second is null or empty counts as found in any list, so an entry with First "Shot" and
        /// Second "" matches every combination.
        /// </summary>
        public static bool HasKeyword(IKeywordListList kwlToSearch, IKeywordList keyword)
        {
            foreach (IKeywordList kw in kwlToSearch)
            {
                if(((Keyword)kw).Equals(keyword))
                {
                    return true;
                }
            }
            if(String.IsNullOrEmpty(keyword.Second))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the first entry that contains every keyword of kwl; the entry may hold extra
        /// keywords. With entry {A, B}, the lookup {A} matches and {A, C} does not. An empty kwl
        /// matches the first entry, and no match yields a fresh zero-count entry.
        /// </summary>
        internal bool LookupKeywordList(IKeywordListList kwl, out DataEntry value)
        {
            bool match = false;

            foreach (DataEntry entry in m_keywordListCount)
            {
                match = true;
                foreach (IKeywordList keyword in kwl)
                {
                    match = HasKeyword(entry.KeywordList, keyword);
                    if (!match)
                    {
                        break;
                    }
                }
                if (match)
                {
                    value = entry;
                    return true;
                }
            }
            value = new DataEntry();
            value.Count = 0;
            value.KeywordList = null;
            return false;
        }
        /// <summary>
        /// The stored entry keeps a reference to kwl itself, so later changes to that list change
        /// what the entry matches.
        /// </summary>
        internal void AddKeywordList(IKeywordListList kwl)
        {
            DataEntry dataEntry;

            if (LookupKeywordList(kwl, out dataEntry))
            {
                dataEntry.Count++;
            }
            else
            {
                dataEntry = new DataEntry();
                dataEntry.Count = 1;
                dataEntry.KeywordList = kwl;
                m_keywordListCount.Add(dataEntry);
            }

        }
        /// <summary>
        /// A list with no matching entry is ignored; an entry with a count of one is removed
        /// instead of being decremented.
        /// </summary>
        internal void RemoveKeywordList(IKeywordListList kwl)
        {
            DataEntry dataEntry;
            
            if (LookupKeywordList(kwl, out dataEntry))
            {
                if (dataEntry.Count == 1)
                {
                    m_keywordListCount.Remove(dataEntry);
                }
                else
                {
                    dataEntry.Count--;
                }
            }
        }

        /// <summary>
        /// The keyword and its category are counted separately, so two keywords sharing First
        /// "Pass" give that category a count of 2.
        /// </summary>
        internal void AddKeyword(IKeywordList kw)
        {
            if (m_keywordCount.ContainsKey(kw))
            {
                m_keywordCount[kw]++;
            }
            else
            {
                m_keywordCount[kw] = 1;
            }
            if (m_keywordCategoryCount.ContainsKey(kw.First))
            {
                m_keywordCategoryCount[kw.First]++;
            }
            else
            {
                m_keywordCategoryCount[kw.First] = 1;
            }
        }

        /// <summary>
        /// Absent keys are ignored, and the keyword count and the category count are each adjusted
        /// on their own.
        /// </summary>
        internal void RemoveKeyword(IKeywordList kw)
        {
            if (m_keywordCount.ContainsKey(kw))
            {
                int val = m_keywordCount[kw];
                if (val == 1)
                {
                    m_keywordCount.Remove(kw);
                }
                else
                {
                    m_keywordCount[kw] = val - 1;
                }
            }

            if (m_keywordCategoryCount.ContainsKey(kw.First))
            {
                int val = m_keywordCategoryCount[kw.First];
                if (val == 1)
                {
                    m_keywordCategoryCount.Remove(kw.First);
                }
                else
                {
                    m_keywordCategoryCount[kw.First] = val - 1;
                }
            }
        }

    }
}
