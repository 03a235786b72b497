/*
 * Declares a presenter data cache that takes basic content records and returns presenter items,
 * and that receives change notices about those items. Each UpdateOrCreate method takes a list of
 * basic records, plus channel, collection or match ids where a kind needs them, and gives back the
 * matching presenter items. The Notify methods take items that already exist. PresenterItemBase
 * reaches this cache by casting its context's GlobalCacheManager.PresenterDataGlobalCache. It
 * calls the added, removed, updated, moved and properties-updated notices before raising its own
 * child events.
 */
using System;
using System.Collections.Generic;
using Renmevik.Library.Base;
using Renmevik.Model.Presenter;

namespace Renmevik.Model.PresenterCommon
{
    public interface ICommonPresenterDataGlobalCache : IPresenterDataGlobalCache
    {
        IPresenterItem UpdateOrCreatePresenterItem(ContentBase contentBase);

        IEnumerable<IPresenterItemMatch> UpdateOrCreatePresenterItemMatchList(
            IEnumerable<MatchBasic> matchBasicList);

        IEnumerable<IPresenterItemTaggingTemplate> UpdateOrCreatePresenterItemTaggingTemplateList(
            IEnumerable<TaggingTemplateBasic> templateBasicList);

        IEnumerable<IPresenterItemCollection> UpdateOrCreatePresenterItemCollectionList(
            IEnumerable<CollectionBasic> collectionBasicList);

        IEnumerable<IPresenterItemScene> UpdateOrCreatePresenterItemSceneList(
            IEnumerable<SceneBasic> sceneBasicList,
            Int64 channelId, Int64 collectionId, Int64 matchId);

        IEnumerable<IPresenterItemSegment> UpdateOrCreatePresenterItemSegmentList(
            IEnumerable<SegmentSearchInfo> segmentSearchInfoList,
            Int64 channelId);



        IEnumerable<IPresenterItemSegment> UpdateOrCreatePresenterItemSegmentList(
            IEnumerable<SegmentBasic> segmentBasicList,
            Int64 channelId,
            Int64 collectionId);

        /// <summary>
        /// Unlike the other segment overloads, this one takes a list of references instead of a
        /// channel id.
        /// </summary>
        IEnumerable<IPresenterItemSegment> UpdateOrCreatePresenterItemSegmentList(
            List<SegmentBasic> segmentBasicList,
            List<DCPReference> dcpReferenceList);


        IEnumerable<IPlaylistBase> UpdateOrCreatePresenterItemPlaylistList(
            IEnumerable<PlayListBasicInfo> playlistBasicInfos);

        void NotifyPresenterItemAdded(IPresenterItem presenterItem);

        void NotifyPresenterItemRemoved(IPresenterItem presenterItem, int index);

        void NotifyPresenterItemUpdated(IPresenterItem presenterItem);

        void NotifyPresenterItemMoved(
            IPresenterItem presenterItem,
            int oldIndex, int newIndex);

        /// <summary>
        /// PresenterItemBase passes the raw exception, which is null on success. It passes a
        /// property list that is null when no property name was given, so both arguments can be
        /// null here.
        /// </summary>
        void NotifyPresenterItemPropertiesUpdated(
            IPresenterItem presenterItem,
            Exception exception,
            string[] updatedPropeties);

        void NotifyPresenterItemMatchMovedTo(
            IPresenterItemMatch presenterItemMatch,
            IPresenterItemCollection fromCollection,
            IPresenterItemCollection toCollection);
    }
}
