/*
 * Rebuilds the full segment list from the local store on every request, walking each stored match
 * through the shared presenter cache, then narrows it by the search's tag keywords. The three
 * retrieve methods all go through TryFind and report synchronously on the caller's thread. When
 * both are asked for, the count is sent before the list; when building fails, only the error event
 * is raised. Paging is applied last, by NotifyList, over the filtered list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Session;

namespace Renmevik.Model.LocalPresenter
{
    /// <summary>
    /// Finds the segments of the device's notebooks that a search asks for: those carrying any of
    /// the search's "should" tag keywords (all segments when there are none), by notebook, scene
    /// and cue-in order. Answers come at once through the events.
    /// </summary>
    public class SegmentListDataRetriever : IPresenterItemSegmentListDataRetriever
    {
        private LocalStore m_store;
        private IPresenterDataGlobalCache m_presenterDataGlobalCache;

        public SegmentListDataRetriever(LocalStore store, IPresenterDataGlobalCache presenterDataGlobalCache)
        {
            m_store = store;
            m_presenterDataGlobalCache = presenterDataGlobalCache;
        }

        public event PresenterItemSegmentListRetrievedHandler PresenterItemSegmentListRetrieved;
        public event PresenterItemSegmentTotalCountRetrievedHandler PresenterItemSegmentTotalCountRetrieved;
        public event DataAccessorErrorHandler PresenterItemSegmentListDataRetrieverError;
        public event SegmentsKeywordListRetrievedHandler SegmentsKeywordListRetrieved;
        public event SegmentsKeywordListRetrieverErrorHandler SegmentsKeywordListRetrieverError;

        public void RetrievePresenterItemSegmentList(ISessionManager sessionManager, Presenter.ILocationManager locationManager, SearchContext searchContext, long startIndex, long endIndex, QueryToken queryToken)
        {
            List<IPresenterItemSegment> segments;
            // When TryFind fails it has already raised the error event, so nothing more is sent.
            if (TryFind(searchContext, out segments))
            {
                NotifyList(segments, startIndex, endIndex, queryToken);
            }
        }

        public void RetrievePresenterItemSegmentTotalCount(ISessionManager sessionManager, Presenter.ILocationManager locationManager, SearchContext searchContext, QueryToken queryToken)
        {
            List<IPresenterItemSegment> segments;
            if (TryFind(searchContext, out segments) && PresenterItemSegmentTotalCountRetrieved != null)
            {
                PresenterItemSegmentTotalCountRetrieved(segments.Count, queryToken);
            }
        }

        public void RetrievePresenterItemSegmentTotalCountAndList(ISessionManager sessionManager, Presenter.ILocationManager locationManager, SearchContext searchContext, long startIndex, long endIndex, QueryToken queryToken)
        {
            List<IPresenterItemSegment> segments;
            if (TryFind(searchContext, out segments))
            {
                if (PresenterItemSegmentTotalCountRetrieved != null)
                {
                    PresenterItemSegmentTotalCountRetrieved(segments.Count, queryToken);
                }
                // The count event goes out before the list, so a listener can size its view before
                // the page arrives.
                NotifyList(segments, startIndex, endIndex, queryToken);
            }
        }

        public void RetrieveSegmentsKeywordList(ISessionManager sessionManager, long[] segmentIdList)
        {
            List<IPresenterItemSegment> segments;
            try
            {
                // Unlike TryFind, no keyword filter applies here: ids are looked up among all
                // segments.
                segments = AllSegments();
            }
            catch (Exception exception)
            {
                if (SegmentsKeywordListRetrieverError != null)
                {
                    SegmentsKeywordListRetrieverError(this, exception);
                }
                return;
            }
            // The result follows the store's segment order, not the order of segmentIdList; ids
            // with no segment are dropped, and an id listed twice still yields one entry per
            // matching segment.
            KeywordListWithId[] keywordLists = segments.Where(segment => segmentIdList.Contains(segment.Id))
                .Select(segment => new KeywordListWithId { Id = segment.Id, KeywordList = segment.KeywordList }).ToArray();
            if (SegmentsKeywordListRetrieved != null)
            {
                SegmentsKeywordListRetrieved(this, keywordLists);
            }
        }

        private void NotifyList(List<IPresenterItemSegment> segments, long startIndex, long endIndex, QueryToken queryToken)
        {
            if (PresenterItemSegmentListRetrieved != null)
            {
                // endIndex is inclusive and clamped to the last segment. With 10 segments, start 2
                // and end 5 give 5 - 2 + 1 = 4 items; start 8 and end 20 give 9 - 8 + 1 = 2; start
                // 12 gives -2, raised to 0, an empty page.
                long count = System.Math.Max(0, System.Math.Min(endIndex, segments.Count - 1) - startIndex + 1);
                PresenterItemSegmentListRetrieved(segments.Skip((int)startIndex).Take((int)count).ToList(), queryToken);
            }
        }

        private bool TryFind(SearchContext searchContext, out List<IPresenterItemSegment> segments)
        {
            try
            {
                segments = AllSegments();
                List<Keyword> keywords = new List<Keyword>();
                // A null context, no filter context or no tag filter leaves the keyword list
                // empty, which means no filtering.
                if (searchContext != null && searchContext.FilterContext != null)
                {
                    KeywordFilter keywordFilter = searchContext.FilterContext.GetKeywordFilter(IFilter.FilterSourceFlags.Tag);
                    if (keywordFilter != null)
                    {
                        // Only Should keywords count; the tag filter's other predicates are not
                        // read here.
                        keywords.AddRange(keywordFilter.GetKeywordListToFilter(KeywordFilterItem.PredicateEnum.Should));
                    }
                }
                if (keywords.Count > 0)
                {
                    // A segment is kept when any of its keywords equals any Should keyword,
                    // compared through List.Contains and so through Keyword equality.
                    segments = segments.Where(segment => segment.KeywordList.Any(keyword => keywords.Contains(keyword))).ToList();
                }
                return true;
            }
            catch (Exception exception)
            {
                // The out parameter must be set on every path; callers test the result first, so
                // this null is never passed on.
                segments = null;
                if (PresenterItemSegmentListDataRetrieverError != null)
                {
                    PresenterItemSegmentListDataRetrieverError(exception);
                }
                return false;
            }
        }

        private List<IPresenterItemSegment> AllSegments()
        {
            List<IPresenterItemSegment> segments = new List<IPresenterItemSegment>();
            foreach (long matchId in m_store.MatchIds)
            {
                // A cache item of another type makes this cast throw; TryFind and
                // RetrieveSegmentsKeywordList catch that and raise their error events.
                IPresenterItemMatch match = (IPresenterItemMatch)m_presenterDataGlobalCache.FindOrCreatePresenterItem(new DCPReference(LocalStore.LocalPoolId, LocalStore.LocalCollectionId, matchId));
                // Called on each match before its SceneList is read, on every request.
                match.LoadMatch();
                foreach (IPresenterItemScene scene in match.SceneList)
                {
                    segments.AddRange(scene.SegmentList);
                }
            }
            return segments;
        }
    }
}
