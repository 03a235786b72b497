/*
 * Exposes the presenter data cache and the item factory, and starts loads of matches, scene lists,
 * segment lists, avatar info and a tagging template. Each load method takes an object userState
 * and has its own loaded event and load-error event, so a caller must subscribe to that pair to
 * learn the outcome.
 */
using System.Collections.Generic;
using Renmevik.Library.Base;

namespace Renmevik.Model.Presenter
{
    public interface IGlobalCacheManager
    {
        IPresenterDataGlobalCache PresenterDataGlobalCache { get; }
        IPresenterItemFactory PresenterItemFactory { get; }

        /// <summary>
        /// The match, match list, scene list and segment list handlers receive the loaded items
        /// plus the userState; their error handlers also receive the Exception.
        /// </summary>
        void LoadMatch(DCPReference matchReference, object userState);
        event MatchLoadedHandler MatchLoaded;
        event MatchLoadErrorHandler MatchLoadError;

        void LoadMatchList(List<DCPReference> matchReferences, object userState);
        event MatchListLoadedHandler MatchListLoaded;
        event MatchListLoadErrorHandler MatchListLoadError;

        void LoadSceneList(List<DCPReference> sceneReferences, object userState);
        event SceneListLoadedHandler SceneListLoaded;
        event SceneListLoadErrorHandler SceneListLoadError;

        void LoadSegmentList(List<DCPReference> segmentReferences, object userState);
        event SegmentListLoadedHandler SegmentListLoaded;
        event SegmentListLoadErrorHandler SegmentListLoadError;

		/// <summary>
		/// Avatar info is requested by a list of long user ids rather than by DCPReference values.
		/// </summary>
		void LoadAvatarInfoList(List<long> userIds, object userState);
		event AvatarInfoListLoadedHandler AvatarInfoListLoaded;
		event AvatarInfoListLoadErrorHandler AvatarInfoListLoadError;

        void LoadTaggingTemplate(DCPReference taggingTemplateReference, object userState);
        event TaggingTemplateLoadedHandler TaggingTemplateLoaded;
        event TaggingTemplateLoadErrorHandler TaggingTemplateLoadError;
    }
}
