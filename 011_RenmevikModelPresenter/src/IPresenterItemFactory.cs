/*
 * Creates presenter items: temporary matches, scenes, segments and collections; static and smart
 * playlists; storyboards; segments within a scene; and single-scene documents. It also loads and
 * saves a match through a serialization file and clones a match. Most create methods take a
 * bCreateExtension flag, and the PresenterItemExtensionFactory property holds the extension
 * factory.
 */
using System;
using System.Collections.Generic;

using Renmevik.Library.Base;

namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// Factory for presenter items.
    /// </summary>
    public interface IPresenterItemFactory
    {
        /// <summary>
        /// Each item kind gets a pair of delegates: a setter that produces a default name string
        /// and a checker that returns a bool for that item.
        /// </summary>
        Func<IPresenterItemMatch, string> DefaultNameSetterForPIMatch { get; set; }

        Func<IPresenterItemMatch, bool> DefaultNameCheckerForPIMatch { get; set; }

        Func<IPresenterItemScene, string> DefaultNameSetterForPIScene { get; set; }

        Func<IPresenterItemScene, bool> DefaultNameCheckerForPIScene { get; set; }

        Func<IPresenterItemSegment, string> DefaultNameSetterForPISegment { get; set; }

        Func<IPresenterItemSegment, bool> DefaultNameCheckerForPISegment { get; set; }

        IPresenterItemMatch CreateTempMatch(bool bCreateExtension);

        /// <summary>
        /// Each overload adds to the previous one: first a creation timestamp, then a single
        /// collection id, or instead several collection ids.
        /// </summary>
        IPresenterItemMatch CreateTempMatch(bool bCreateExtension, DateTimeOffset createdDate);

        IPresenterItemMatch CreateTempMatch(bool bCreateExtension, DateTimeOffset createdDate, long collectionId);

        IPresenterItemMatch CreateTempMatch(bool bCreateExtension, DateTimeOffset createdDate, IEnumerable<long> collectionIds);

        IPresenterItemScene CreateTempScene(bool bCreateExtension);

        IPresenterItemSegment CreateTempSegment(bool bCreateExtension);

        IPresenterItemCollection CreateTempCollection(bool bCreateExtension, string collectionName);

        IStaticPlaylist CreateStaticPlaylist(PlayListBasicInfo playlistBasicInfo, bool bCreateExtension);

        IStaticPlaylist CreateStaticPlaylist(long staticPlaylistId, bool bCreateExtension);

        IPlaylistBase CreatePlaylist(PlayListBasicInfo playlistBasicInfo, int itemsPerPage, bool bCreateExtension);

        ISmartPlaylist CreateSmartPlaylist(PlayListBasicInfo playlistBasicInfo, int itemsPerPage, bool bCreateExtension);

        /// <summary>
        /// Search-based smart playlists come in two forms. One pages from contentStartIndex using
        /// itemsPerPage; the other is seeded with a first page of segment or match results.
        /// </summary>
        ISmartPlaylist CreateSegmentSmartPlaylist(long channelId, long collectionId, 
            SearchContext searchContext, int totalItemsCount, int contentStartIndex, 
            int itemsPerPage, bool bCreateExtension);

        ISmartPlaylist CreateMatchSmartPlaylist(long channelId, long collectionId, 
            SearchContext searchContext, int totalItemsCount, int contentStartIndex, 
            int itemsPerPage, bool bCreateExtension);

        ISmartPlaylist CreateSegmentSmartPlaylist(long channelId, long collectionId, SearchContext searchContext, 
            int totalItemsCount, SegmentSearchInfo[] firstPageSegmentList, bool bCreateExtension);

        ISmartPlaylist CreateMatchSmartPlaylist(long channelId, long collectionId, SearchContext searchContext, 
            int totalItemsCount, MatchBasic[] firstPageVideoList, bool bCreateExtension);

        IStoryboard CreateStoryboard(IPresenterItemMatch container, bool bCreateExtension);

        IDirectStoryboard CreateDirectStoryboard(bool bCreateExtension);

        IPresenterItemMatch LoadMatch(string serializationFile, bool bCreateExtension);

        void SaveMatch(IPresenterItemMatch document, string serializationFile);

        IPresenterItemMatch CloneMatch_NoGlobalCache(IPresenterItemMatch presenterItemMatch);


        IPresenterItemExtensionFactory PresenterItemExtensionFactory { get; set; }

        /// <summary>
        /// Creates a segment inside the given scene between the cueIn and cueOut positions, with a
        /// name.
        /// </summary>
        IPresenterItemSegment CreateSegment(
            IPresenterItemScene scene, 
            long cueIn, long cueOut, string name);

        /// <summary>
        /// These overloads mirror CreateTempMatch: no arguments, a collection id, or a created date
        /// and a collection id.
        /// </summary>
        IPresenterItemMatch CreateSingleSceneDocument();
        IPresenterItemMatch CreateSingleSceneDocument(long collectionId);
        IPresenterItemMatch CreateSingleSceneDocument(DateTimeOffset createdDate, long collectionId);
    }
}
