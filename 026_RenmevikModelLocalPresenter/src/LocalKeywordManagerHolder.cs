/*
 * Both keyword managers are built from the notebooks the global cache holds. GetMatches walks the
 * cache tree with this object as visitor, Visit collects each notebook, and Build gathers the
 * distinct keywords of their lists. The Get methods build a manager once and keep it, while the
 * Retrieve methods rebuild it and raise the retrieved event. Every edit goes through GetManager,
 * so a missing manager is built first, and every edit ends in NotifyUpdated. Only
 * ModifyKeywordPrefix changes notebooks; adding keywords, setting options and deleting unassigned
 * keywords change the manager in memory alone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Session;

namespace Renmevik.Model.LocalPresenter
{
    /// <summary>
    /// The keyword managers of the notebooks loaded from the device: the document manager holds the
    /// notebooks' keywords, the segment manager their segments' keywords. Renaming or deleting a
    /// keyword rewrites the notebooks that carry it.
    /// </summary>
    public class LocalKeywordManagerHolder : IKeywordManagerHolder, IPresenterItemVisitor
    {
        private PresenterDataGlobalCache m_presenterDataGlobalCache;
        /// <summary>
        /// This list is filled only during GetMatches, and Visit appends to it, so Visit must run
        /// within the VisitTree call GetMatches makes, after the list is created.
        /// </summary>
        private List<IPresenterItemMatch> m_matches;
        private KeywordManager m_documentKeywordManager;
        private KeywordManager m_segmentKeywordManager;

        public LocalKeywordManagerHolder(PresenterDataGlobalCache presenterDataGlobalCache)
        {
            m_presenterDataGlobalCache = presenterDataGlobalCache;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public event KeywordUpdatedHandler KeywordUpdated;
        public event KeywordManagerRetrievedHandler DocumentKeywordManagerRetrieved;
        public event DataAccessorErrorHandler DocumentKeywordManagerRetrieveError;
        public event KeywordManagerRetrievedHandler SegmentKeywordManagerRetrieved;
        public event DataAccessorErrorHandler SegmentKeywordManagerRetrieveError;
        public event KeywordManagerUpdatedHandler DocumentKeywordManagerUpdated;
        public event DataAccessorErrorHandler DocumentKeywordManagerUpdateError;
        public event KeywordManagerUpdatedHandler SegmentKeywordManagerUpdated;
        public event DataAccessorErrorHandler SegmentKeywordManagerUpdateError;

        public KeywordManager DocumentKeywordManager
        {
            get { return m_documentKeywordManager; }
        }

        public KeywordManager SegmentKeywordManager
        {
            get { return m_segmentKeywordManager; }
        }

        public bool GetDocumentKeywordManager()
        {
            // The manager is built synchronously, so the answer is always true and no retrieved
            // event is raised.
            if (m_documentKeywordManager == null)
                m_documentKeywordManager = Build(false);
            return true;
        }

        public bool GetSegmentKeywordManager()
        {
            if (m_segmentKeywordManager == null)
                m_segmentKeywordManager = Build(true);
            return true;
        }

        public void RetrieveDocumentKeywordManager()
        {
            // Unlike GetDocumentKeywordManager, this rebuilds even when a manager exists, so
            // keywords added or options set since the last build that no notebook carries are
            // lost.
            m_documentKeywordManager = Build(false);
            if (DocumentKeywordManagerRetrieved != null)
                DocumentKeywordManagerRetrieved();
        }

        public void RetrieveSegmentKeywordManager()
        {
            m_segmentKeywordManager = Build(true);
            if (SegmentKeywordManagerRetrieved != null)
                SegmentKeywordManagerRetrieved();
        }

        public void Visit(IPresenterItem presenterItem)
        {
            // Only notebooks are kept; any other item the tree walk reaches is ignored.
            IPresenterItemMatch match = presenterItem as IPresenterItemMatch;
            if (match != null)
                m_matches.Add(match);
        }

        public void DocumentKeywordManagerSetOptions(Keyword keyword, KMKeyword.RequiredEnum requiredOption)
        {
            SetOptions(false, keyword, requiredOption);
        }

        public void DocumentKeywordManagerAddKeyword(Keyword newKeyword)
        {
            AddKeyword(false, newKeyword);
        }

        public void DocumentKeywordManagerDeleteKeywordTree(Keyword keywordPrefixToDelete)
        {
            ModifyKeywordPrefix(false, keywordPrefixToDelete, null);
        }

        public void DocumentKeywordManagerModifyKeywordPrefix(Keyword oldKeywordPrefix, Keyword newKeywordPrefix)
        {
            ModifyKeywordPrefix(false, oldKeywordPrefix, newKeywordPrefix);
        }

        public void DocumentKeywordManagerDeleteUnassignedKeywords(bool alsoRequired)
        {
            DeleteUnassignedKeywords(false, alsoRequired);
        }

        public void SegmentKeywordManagerSetOptions(Keyword keyword, KMKeyword.RequiredEnum requiredOption)
        {
            SetOptions(true, keyword, requiredOption);
        }

        public void SegmentKeywordManagerAddKeyword(Keyword newKeyword)
        {
            AddKeyword(true, newKeyword);
        }

        public void SegmentKeywordManagerDeleteKeywordTree(Keyword keywordPrefixToDelete)
        {
            ModifyKeywordPrefix(true, keywordPrefixToDelete, null);
        }

        public void SegmentKeywordManagerModifyKeywordPrefix(Keyword oldKeywordPrefix, Keyword newKeywordPrefix)
        {
            ModifyKeywordPrefix(true, oldKeywordPrefix, newKeywordPrefix);
        }

        public void SegmentKeywordManagerDeleteUnassignedKeywords(bool alsoRequired)
        {
            DeleteUnassignedKeywords(true, alsoRequired);
        }

        private List<IPresenterItemMatch> GetMatches()
        {
            // A new list is made per call, so each enumeration of GetKeywordLists walks the
            // current cache tree afresh.
            m_matches = new List<IPresenterItemMatch>();
            m_presenterDataGlobalCache.VisitTree(this);
            return m_matches;
        }

        // The keyword lists of the loaded notebooks, or of their segments, each with its notebook.
        private IEnumerable<Tuple<IPresenterItemMatch, KeywordList>> GetKeywordLists(bool segment)
        {
            foreach (IPresenterItemMatch match in GetMatches())
            {
                // The notebook paired with each list is the one ModifyKeywordPrefix saves after
                // rewriting that list, even when the list belongs to one of its segments.
                if (!segment)
                    yield return Tuple.Create(match, match.KeywordList);
                else
                    foreach (IPresenterItemScene scene in match.SceneList)
                        foreach (IPresenterItemSegment piSegment in scene.SegmentList)
                            yield return Tuple.Create(match, piSegment.KeywordList);
            }
        }

        private KeywordManager Build(bool segment)
        {
            // Null lists are skipped and Distinct relies on Keyword equality: notebooks holding
            // [a/b, c] and [a/b] yield two items, a/b and c, each with only Keyword set.
            List<Keyword> keywords = GetKeywordLists(segment).Where(l => l.Item2 != null).SelectMany(l => l.Item2).Distinct().ToList();
            return new KeywordManager(keywords.Select(k => new KeywordManagerRawItem { Keyword = k }).ToArray());
        }

        private KeywordManager GetManager(bool segment)
        {
            if (segment)
                GetSegmentKeywordManager();
            else
                GetDocumentKeywordManager();
            return segment ? m_segmentKeywordManager : m_documentKeywordManager;
        }

        private void AddKeyword(bool segment, Keyword newKeyword)
        {
            // The keyword goes into the manager only and no notebook list receives it, so a later
            // Retrieve, which rebuilds from the notebooks, drops it.
            GetManager(segment).AddKeyword(new KeywordManagerRawItem { Keyword = newKeyword });
            NotifyUpdated(segment);
        }

        private void SetOptions(bool segment, Keyword keyword, KMKeyword.RequiredEnum requiredOption)
        {
            // Every item equal to the keyword is changed in place; no new manager is built and
            // nothing is written to the notebooks.
            foreach (KeywordManagerRawItem item in GetManager(segment).Items.Where(i => i.Keyword.Equals(keyword)))
                item.RequiredOption = requiredOption;
            NotifyUpdated(segment);
        }

        private static bool HasPrefix(Keyword keyword, Keyword prefix)
        {
            // The length test comes first, so a prefix longer than the keyword is rejected before
            // GetHeadSubKeyword is asked for that many parts.
            return keyword.Count >= prefix.Count && keyword.GetHeadSubKeyword(prefix.Count).Equals(prefix);
        }

        // Gives every keyword under the old prefix the new one, or deletes it when there is none.
        private void ModifyKeywordPrefix(bool segment, Keyword oldKeywordPrefix, Keyword newKeywordPrefix)
        {
            // The manager is fetched, and built if missing, before any notebook list changes, so
            // it still holds the old keywords that the second pass renames.
            KeywordManager manager = GetManager(segment);
            HashSet<IPresenterItemMatch> modified = new HashSet<IPresenterItemMatch>();
            foreach (Tuple<IPresenterItemMatch, KeywordList> list in GetKeywordLists(segment).Where(l => l.Item2 != null))
            {
                // Walking backwards keeps RemoveAt from shifting entries not yet checked.
                for (int i = list.Item2.Count - 1; i >= 0; i--)
                {
                    if (!HasPrefix(list.Item2[i], oldKeywordPrefix))
                        continue;
                    // With no new prefix the keyword is deleted; otherwise its leading parts are
                    // swapped, so with old prefix a/b and new prefix x, keyword a/b/c becomes x/c.
                    if (newKeywordPrefix == null)
                        list.Item2.RemoveAt(i);
                    else
                        list.Item2[i] = new Keyword(newKeywordPrefix.Concat(list.Item2[i].Skip(oldKeywordPrefix.Count)));
                    // A HashSet is used, so a notebook with several changed lists is saved by
                    // UpdateDB only once.
                    modified.Add(list.Item1);
                }
            }
            List<KeywordManagerRawItem> items = new List<KeywordManagerRawItem>();
            foreach (KeywordManagerRawItem item in manager.Items)
            {
                // Items under the old prefix are dropped on deletion or renamed in place; all
                // others are kept in their order.
                if (HasPrefix(item.Keyword, oldKeywordPrefix))
                {
                    if (newKeywordPrefix == null)
                        continue;
                    item.Keyword = new Keyword(newKeywordPrefix.Concat(item.Keyword.Skip(oldKeywordPrefix.Count)));
                }
                items.Add(item);
            }
            SetManager(segment, new KeywordManager(items.ToArray()));
            foreach (IPresenterItemMatch match in modified)
                match.UpdateDB(PresenterItemPropertyEnum.MatchAll);
            NotifyUpdated(segment);
        }

        private void DeleteUnassignedKeywords(bool segment, bool alsoRequired)
        {
            // Assigned means present right now in some notebook list of the chosen kind, read from
            // the notebooks rather than from the manager.
            HashSet<Keyword> assigned = new HashSet<Keyword>(GetKeywordLists(segment).Where(l => l.Item2 != null).SelectMany(l => l.Item2));
            // An item survives if some list holds it, or if it is required and alsoRequired is
            // false; with alsoRequired true, unassigned required keywords go too.
            SetManager(segment, new KeywordManager(GetManager(segment).Items
                .Where(i => assigned.Contains(i.Keyword) || (!alsoRequired && i.RequiredOption == KMKeyword.RequiredEnum.RequiredKeyword)).ToArray()));
            NotifyUpdated(segment);
        }

        private void SetManager(bool segment, KeywordManager manager)
        {
            if (segment)
                m_segmentKeywordManager = manager;
            else
                m_documentKeywordManager = manager;
        }

        private void NotifyUpdated(bool segment)
        {
            // The kind-specific event fires before the general KeywordUpdated, on every edit.
            KeywordManagerUpdatedHandler updated = segment ? SegmentKeywordManagerUpdated : DocumentKeywordManagerUpdated;
            if (updated != null)
                updated();
            if (KeywordUpdated != null)
                KeywordUpdated();
        }
    }
}
