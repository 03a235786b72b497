/*
 * Turns load requests for matches, match lists, scenes, segments and tagging templates into calls
 * on the subclass's Retrieve hooks. Each Load method first resolves every reference through the
 * presenter data cache, creating missing items, and casts each item to the expected type. A type
 * mismatch throws PresenterModelException before any hook runs. The protected Notify helpers let
 * the subclass raise the matching loaded or error event once retrieval finishes. userState travels
 * unchanged from the Load call through the hook to the event handler. Avatar info requests skip
 * the cache and go straight to a virtual hook.
 */
using System;
using System.Collections.Generic;
using Renmevik.Library.Base;
using Renmevik.Library.Web;
using Renmevik.Model.Presenter;


namespace Renmevik.Model.PresenterCommon
{
    public abstract partial class GlobalCacheManager : ICommonGlobalCacheManager
    {

        // Notification methods

        protected void NotifyMatchLoaded(PIMatch piMatch, object userState)
        {
            // The event is copied into a local before the null check, so a handler removed between
            // the check and the call cannot cause a NullReferenceException; every Notify helper
            // follows this pattern.
            MatchLoadedHandler matchLoadedHandler = this.MatchLoaded;
            if (matchLoadedHandler != null)
            {
                matchLoadedHandler(piMatch, userState);
            }
        }

        protected void NotifyMatchLoadError (PIMatch piMatch, object userState, Exception exception)
        {
            MatchLoadErrorHandler matchLoadErrorHandler = this.MatchLoadError;
            if (matchLoadErrorHandler != null)
            {
                matchLoadErrorHandler(piMatch, userState, exception);
            }
        }

        /// <summary>
        /// The list events carry interface-typed lists, while the list hooks receive concrete
        /// PIMatch, PIScene or PISegment lists, so the subclass supplies the list it notifies with.
        /// </summary>
        protected void NotifyMatchListLoaded(List<IPresenterItemMatch> piMatchs, object userState)
        {
            MatchListLoadedHandler matchListLoadedHandler = this.MatchListLoaded;
            if (matchListLoadedHandler != null)
            {
                matchListLoadedHandler(piMatchs, userState);
            }
        }

        /// <summary>
        /// Error notifications pass the items of the failed request along with the exception and
        /// userState.
        /// </summary>
        protected void NotifyMatchListLoadError(List<IPresenterItemMatch> piMatchs, object userState, Exception exception)
        {
            MatchListLoadErrorHandler matchListLoadErrorHandler = this.MatchListLoadError;
            if (matchListLoadErrorHandler != null)
            {
                matchListLoadErrorHandler(piMatchs, userState,exception);
            }
        }

        protected void NotifySceneListLoaded(List<IPresenterItemScene> piScenes, object userState)
        {
            SceneListLoadedHandler sceneListLoadedHandler = this.SceneListLoaded;
            if (sceneListLoadedHandler != null)
            {
                sceneListLoadedHandler(piScenes, userState);
            }
        }

        protected void NotifySceneListLoadError(List<IPresenterItemScene> piScenes, object userState, Exception exception)
        {
            SceneListLoadErrorHandler sceneListLoadErrorHandler = this.SceneListLoadError;
            if (sceneListLoadErrorHandler != null)
            {
                sceneListLoadErrorHandler(piScenes, userState, exception);
            }
        }

        protected void NotifySegmentListLoaded(List<IPresenterItemSegment> piSegments, object userState)
        {
            SegmentListLoadedHandler segmentListLoadedHandler = this.SegmentListLoaded;
            if (segmentListLoadedHandler != null)
            {
                segmentListLoadedHandler(piSegments, userState);
            }
        }

        protected void NotifySegmentListLoadError(List<IPresenterItemSegment> piSegments, object userState, Exception exception)
        {
            SegmentListLoadErrorHandler segmentListLoadErrorHandler = this.SegmentListLoadError;
            if (segmentListLoadErrorHandler != null)
            {
                segmentListLoadErrorHandler(piSegments, userState, exception);
            }
        }

        #region AvatarInfoList Request
        /// <summary>
        /// Unlike the other Load methods, this does no cache lookup and passes the user ids
        /// straight to the retrieval hook.
        /// </summary>
        public void LoadAvatarInfoList(List<long> userIds, object userState)
        {
            RetrieveAvatarInfoList(userIds, userState);
        }

        public event AvatarInfoListLoadedHandler AvatarInfoListLoaded;
        public event AvatarInfoListLoadErrorHandler AvatarInfoListLoadError;

        /// <summary>
        /// The base body is empty, so neither avatar event is raised for a request unless a
        /// subclass overrides this.
        /// </summary>
        protected virtual void RetrieveAvatarInfoList(List<long> userIds, object userState)
        {
        }

        protected void NotifyAvatarInfoListLoaded(List<Renmevik.DCPSecurity.Base.AvatarInfo> avatarInfoList, object userState)
        {
            AvatarInfoListLoadedHandler avatarInfoListLoadedHandler = this.AvatarInfoListLoaded;
            if(avatarInfoListLoadedHandler != null)
            {
                // Handlers get a new list holding the same AvatarInfo references, so adding or
                // removing entries in a handler leaves the caller's list intact. A null
                // avatarInfoList makes the List constructor throw.
                List<Renmevik.DCPSecurity.Base.AvatarInfo> clonedAvatarList = new List<Renmevik.DCPSecurity.Base.AvatarInfo>(avatarInfoList);
                avatarInfoListLoadedHandler(clonedAvatarList, userState);
            }
        }

        /// <summary>
        /// Unlike the other error notifications, this one carries no item argument, only userState
        /// and the exception.
        /// </summary>
        protected void NotifyAvatarInfoListLoadError(object userState, Exception exception)
        {
            AvatarInfoListLoadErrorHandler avatarInfoListLoadErrorHandler = this.AvatarInfoListLoadError;
            if (avatarInfoListLoadErrorHandler != null)
            {
                avatarInfoListLoadErrorHandler(userState, exception);
            }
        }
        #endregion

        public void LoadTaggingTemplate(DCPReference taggingTemplateReference, object userState)
        {
            // The reference type is checked before the cache is touched; a null reference throws
            // NullReferenceException here.
            if (!taggingTemplateReference.IsTaggingTemplate)
            {
                throw new PresenterModelException("LoadTaggingTemplate: taggingTemplateReference must reference a tagging template");
            }

            bool createdNew = false;
            // FindPresenterItem is tried first only to learn whether the item already existed;
            // FindOrCreatePresenterItem then supplies it, and createdNew records the difference
            // for the hook.
            IPresenterItem piTaggingTemplate = m_presenterDataGlobalCache.FindPresenterItem(taggingTemplateReference);
            if (piTaggingTemplate == null)
            {
                // Not in cache, we must create it
                piTaggingTemplate = m_presenterDataGlobalCache.FindOrCreatePresenterItem(taggingTemplateReference);
                createdNew = true; // Flag the fact that we created a new object
            }

            // Guards against a reference that resolves to an item of another type.
            PITaggingTemplate taggingTemplate = piTaggingTemplate as PITaggingTemplate;
            if (taggingTemplate == null)
            {
                throw new PresenterModelException("LoadTaggingTemplate: item is not PITaggingTemplate");
            }

            RetrieveTaggingTemplateIfRequiredAndNotify(taggingTemplate, userState, createdNew);
        }

        /// <summary>
        /// Returns the same field as PresenterDataGlobalCache, typed as the common cache interface.
        /// </summary>
        public ICommonPresenterDataGlobalCache CommonPresenterDataGlobalCache
        {
            get
            {
                return m_presenterDataGlobalCache;
            }
        }

        protected void NotifyTaggingTemplateLoaded(PITaggingTemplate piTaggingTemplate, object userState)
        {
            TaggingTemplateLoadedHandler taggingTemplateLoadedHandler = this.TaggingTemplateLoaded;
            if (taggingTemplateLoadedHandler != null)
            {
                taggingTemplateLoadedHandler(piTaggingTemplate, userState);
            }
        }

        protected void NotifyTaggingTemplateLoadError(PITaggingTemplate piTaggingTemplate, object userState, Exception exception)
        {
            TaggingTemplateLoadErrorHandler taggingTemplateLoadErrorHandler = this.TaggingTemplateLoadError;
            if (taggingTemplateLoadErrorHandler != null)
            {
                taggingTemplateLoadErrorHandler(piTaggingTemplate, userState, exception);
            }
        }

        // Interface methods
        #region Interface methods

        // IGlobalCacheManager  implementation
        #region IGlobalCacheManager methods
        public IPresenterItemFactory PresenterItemFactory
        {
          get 
          {
          return m_presenterItemFactory;
          }
        }

        public IPresenterDataGlobalCache PresenterDataGlobalCache
        {
          get
          {
          return m_presenterDataGlobalCache;
          }
        }
  
        #region IGlobalCachemanager events

        public event MatchLoadedHandler           MatchLoaded;
        public event MatchLoadErrorHandler        MatchLoadError;
        public event MatchListLoadedHandler       MatchListLoaded;
        public event MatchListLoadErrorHandler    MatchListLoadError;
        public event SceneListLoadedHandler       SceneListLoaded;
        public event SceneListLoadErrorHandler    SceneListLoadError;
        public event SegmentListLoadedHandler     SegmentListLoaded;
        public event SegmentListLoadErrorHandler  SegmentListLoadError;
        public event TaggingTemplateLoadedHandler TaggingTemplateLoaded;
        public event TaggingTemplateLoadErrorHandler TaggingTemplateLoadError;
        #endregion

        /// <summary>
        /// Uses the same check, lookup, cast and hook sequence as LoadTaggingTemplate, for a single
        /// match.
        /// </summary>
        public void LoadMatch(DCPReference matchReference, object userState)
        {
            if (!matchReference.IsMatch)
            {
                throw new PresenterModelException("LoadMatch: matchReference must reference a match");
            }
 
            bool createdNew = false;
            IPresenterItem piMatch = m_presenterDataGlobalCache.FindPresenterItem(matchReference);
            if (piMatch == null)
            {
                // Not in cache, we must create it
                piMatch = m_presenterDataGlobalCache.FindOrCreatePresenterItem(matchReference);
                createdNew = true; // Flag the fact that we created a new object
            }

            PIMatch match = piMatch as PIMatch;
            if (match == null)
            {
                throw new PresenterModelException("LoadMatch: item is not PIMatch");
            }

            RetrieveMatchIfRequiredAndNotify(match, userState, createdNew);
        }

        /// <summary>
        /// References are not checked with IsMatch here; an item of the wrong type is caught only
        /// by the PIMatch cast.
        /// </summary>
        public void LoadMatchList(List<DCPReference> matchReferences, object userState)
        {
            List<PIMatch> matches     = new List<PIMatch>();
            // One flag covers the whole list. For example, three references with one not yet
            // cached give true. An empty list gives false, and the hook is still called with an
            // empty list.
            bool          createdNew  = false;
            for (int i = 0; i < matchReferences.Count; i++)
            {
                DCPReference matchReference = matchReferences[i];
                
                IPresenterItem piMatch = m_presenterDataGlobalCache.FindPresenterItem(matchReference);
                if (piMatch == null)
                {
                    // Not in cache, we must create it
                    piMatch    = m_presenterDataGlobalCache.FindOrCreatePresenterItem(matchReference);
                    createdNew = true; // Flag the fact that we created a new object
                }

                // A failed cast throws from inside the loop, so the whole request is abandoned and
                // the hook is never called.
                PIMatch match = piMatch as PIMatch;
                if (match == null)
                {
                    throw new PresenterModelException("LoadMatchList: item is not PIMatch");
                }

                matches.Add(match);
            }

            RetrieveMatchListIfRequiredAndNotify(matches, userState, createdNew);
        }


        /// <summary>
        /// Follows the LoadMatchList pattern: one shared createdNew flag, and a failed PIScene cast
        /// aborts the request.
        /// </summary>
        public void LoadSceneList(List<DCPReference> sceneReferences, object userState)
        {
            List<PIScene> scenes     = new List<PIScene>();
            bool createdNew  = false;

            for (int i = 0; i < sceneReferences.Count; i++)
            {
                DCPReference sceneReference = sceneReferences[i];
 
                IPresenterItem piScene = m_presenterDataGlobalCache.FindPresenterItem(sceneReference);
                if (piScene == null)
                {
                    // Not in cache, we must create it
                    piScene = m_presenterDataGlobalCache.FindOrCreatePresenterItem(sceneReference);
                    createdNew = true; // Flag the fact that we created a new object
                }

                PIScene scene = piScene as PIScene;
                if (scene == null)
                {
                    throw new PresenterModelException("LoadSceneList: item is not PIScene");
                }

                scenes.Add(scene);
            }

            RetrieveSceneListIfRequiredAndNotify(scenes, userState, createdNew);
        }

        /// <summary>
        /// Follows the LoadMatchList pattern for segments, including the hook being called for an
        /// empty list.
        /// </summary>
        public void LoadSegmentList(List<DCPReference> segmentReferences, object userState)
        {
            List<PISegment> segments = new List<PISegment>();
            bool createdNew  = false;

            for (int i = 0; i < segmentReferences.Count; i++)
            {
                DCPReference segmentReference = segmentReferences[i];
 
                IPresenterItem piSegment = m_presenterDataGlobalCache.FindPresenterItem(segmentReference);
                if (piSegment == null)
                {
                    // Not in cache, we must create it
                    piSegment = m_presenterDataGlobalCache.FindOrCreatePresenterItem(segmentReference);
                    createdNew = true; // Flag the fact that we created a new object
                }

                PISegment segment = piSegment as PISegment;
                if (segment == null)
                {
                    throw new PresenterModelException("LoadSegmentList: item is not PISegment");
                }

                segments.Add(segment);
            }

            RetrieveSegmentListIfRequiredAndNotify(segments, userState, createdNew);
        }
        #endregion



        #endregion
    }
}
