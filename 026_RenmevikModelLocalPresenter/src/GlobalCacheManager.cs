/*
 * Each retrieve override loads the requested notebooks, scenes, segments or tagging template
 * synchronously on the calling thread. It then calls the matching loaded notification, or the
 * load-error one with the caught exception. Scenes and segments not yet attached to a notebook are
 * resolved through LoadedItem. LoadedItem reads their notebook and swaps in the copy the cache
 * then holds. The cache set in the constructor is the one used for that lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.PresenterCommon;

namespace Renmevik.Model.LocalPresenter
{
    /// <summary>
    /// Loads notebooks and templates from the device's files into the cache and answers at once
    /// with the Loaded or LoadError events.
    /// </summary>
    public class GlobalCacheManager : PresenterCommon.GlobalCacheManager
    {
        public GlobalCacheManager(ICommonPresenterDataGlobalCache presenterDataGlobalCache, ICommonPresenterItemFactory presenterItemFactory)
        {
            m_presenterDataGlobalCache = presenterDataGlobalCache;
            m_presenterItemFactory = presenterItemFactory;
        }

        protected override void RetrieveMatchIfRequiredAndNotify(PresenterCommon.PIMatch piMatch, object userState, bool createdNew)
        {
            try
            {
                // Any exception from LoadMatch goes to NotifyMatchLoadError and the loaded
                // notification is skipped; LoadMatch is called on every request here.
                piMatch.LoadMatch();
            }
            catch (Exception exception)
            {
                NotifyMatchLoadError(piMatch, userState, exception);
                return;
            }
            NotifyMatchLoaded(piMatch, userState);
        }

        protected override void RetrieveMatchListIfRequiredAndNotify(List<PresenterCommon.PIMatch> piMatchs, object userState, bool createdNew)
        {
            List<IPresenterItemMatch> matches = piMatchs.Cast<IPresenterItemMatch>().ToList();
            try
            {
                // The first notebook that fails stops the loop, and the error is reported for the
                // whole list, including notebooks that had already loaded.
                foreach (PresenterCommon.PIMatch piMatch in piMatchs)
                {
                    piMatch.LoadMatch();
                }
            }
            catch (Exception exception)
            {
                NotifyMatchListLoadError(matches, userState, exception);
                return;
            }
            NotifyMatchListLoaded(matches, userState);
        }

        protected override void RetrieveSceneListIfRequiredAndNotify(List<PresenterCommon.PIScene> piScenes, object userState, bool createdNew)
        {
            // This list is built before the try so the error notification still gets the items as
            // passed in; the assignment inside only happens when every item resolves.
            List<IPresenterItemScene> scenes = piScenes.Cast<IPresenterItemScene>().ToList();
            try
            {
                scenes = piScenes.Select(scene => (IPresenterItemScene)LoadedItem(scene)).ToList();
            }
            catch (Exception exception)
            {
                NotifySceneListLoadError(scenes, userState, exception);
                return;
            }
            NotifySceneListLoaded(scenes, userState);
        }

        protected override void RetrieveSegmentListIfRequiredAndNotify(List<PresenterCommon.PISegment> piSegments, object userState, bool createdNew)
        {
            List<IPresenterItemSegment> segments = piSegments.Cast<IPresenterItemSegment>().ToList();
            try
            {
                // As with scenes, a failure of any one segment reports the whole list, unresolved,
                // as the error.
                segments = piSegments.Select(segment => (IPresenterItemSegment)LoadedItem(segment)).ToList();
            }
            catch (Exception exception)
            {
                NotifySegmentListLoadError(segments, userState, exception);
                return;
            }
            NotifySegmentListLoaded(segments, userState);
        }

        protected override void RetrieveTaggingTemplateIfRequiredAndNotify(PresenterCommon.PITaggingTemplate piTaggingTemplate, object userState, bool createdNew)
        {
            try
            {
                // A template whose TaggingPanel is already set is reported loaded without being
                // read again.
                if (piTaggingTemplate.TaggingPanel == null)
                {
                    piTaggingTemplate.LoadTaggingTemplate();
                }
            }
            catch (Exception exception)
            {
                NotifyTaggingTemplateLoadError(piTaggingTemplate, userState, exception);
                return;
            }
            NotifyTaggingTemplateLoaded(piTaggingTemplate, userState);
        }

        /// <summary>
        /// A scene or segment made from its reference alone is replaced by the one its notebook
        /// holds once the notebook is read.
        /// </summary>
        private IPresenterItem LoadedItem(IPresenterItem item)
        {
            // An item with a parent already belongs to a loaded notebook and is returned
            // unchanged.
            if (item.Parent != null)
            {
                return item;
            }
            // The notebook is found or created in the cache from the item's reference and loaded,
            // and then the item is looked up again by the same reference.
            IPresenterItemMatch match = (IPresenterItemMatch)m_presenterDataGlobalCache.FindOrCreatePresenterItem(item.ContentReference.MatchOf());
            match.LoadMatch();
            IPresenterItem loaded = m_presenterDataGlobalCache.FindPresenterItem(item.ContentReference);
            if (loaded == null || loaded.Parent == null)
            {
                // This exception is caught by the list retrieve that called LoadedItem, which
                // turns it into that list's load-error notification.
                throw new PresenterModelException("The notebook holds no item " + item.ContentReference.ToPathStringForm());
            }
            return loaded;
        }
    }
}
