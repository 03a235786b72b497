/*
 * Creates every item type the device-side model holds: notebooks, scenes, segments, templates,
 * storyboards and local search playlists. Temporary items get references whose ids are zero and
 * take a default name from the matching setter when one is set. Through WithExtension they get an
 * extension only when the caller asks and an extension factory is set. CreatePresenterItem turns a
 * reference into the right kind of item for the cache, while LoadMatch, CloneMatch_NoGlobalCache
 * and the temporary creators return items outside the cache, which callers must add through the
 * cache themselves. Methods that would build platform records throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.PresenterCommon;

namespace Renmevik.Model.LocalPresenter
{
    /// <summary>
    /// Makes the items of the notebooks and templates kept on the device. Records of the platform
    /// (channels, collections, server playlists and search results) are not kept here.
    /// </summary>
    public class PresenterItemFactory : ICommonPresenterItemFactory, IPresenterItemTaggingTemplateFactory
    {
        private const string NotKeptLocally = "Platform records are not kept on the device.";

        /// <summary>
        /// Handed to every item built here, except inside CloneMatch_NoGlobalCache, which builds
        /// with no context.
        /// </summary>
        private IPresenterContext m_presenterContext;
        private LocalStore m_store;

        public PresenterItemFactory(IPresenterContext presenterContext, LocalStore store)
        {
            m_presenterContext = presenterContext;
            m_store = store;
        }

        /// <summary>
        /// Each setter, when set, names a temporary item right after construction; a null setter
        /// leaves the item's own default name.
        /// </summary>
        public Func<IPresenterItemMatch, string> DefaultNameSetterForPIMatch { get; set; }
        public Func<IPresenterItemMatch, bool> DefaultNameCheckerForPIMatch { get; set; }
        public Func<IPresenterItemScene, string> DefaultNameSetterForPIScene { get; set; }
        public Func<IPresenterItemScene, bool> DefaultNameCheckerForPIScene { get; set; }
        public Func<IPresenterItemSegment, string> DefaultNameSetterForPISegment { get; set; }
        public Func<IPresenterItemSegment, bool> DefaultNameCheckerForPISegment { get; set; }
        public Func<IPresenterItemTaggingTemplate, string> DefaultNameSetterForPITaggingTemplate { get; set; }

        /// <summary>
        /// When null, no item gets an extension, whatever bCreateExtension says.
        /// </summary>
        public IPresenterItemExtensionFactory PresenterItemExtensionFactory { get; set; }

        /// <summary>
        /// Returns the same item so creators can wrap their return value. The extension is made
        /// after the default name is set, so it sees that name.
        /// </summary>
        private T WithExtension<T>(T item, bool bCreateExtension) where T : IPresenterItem
        {
            if (bCreateExtension && PresenterItemExtensionFactory != null)
            {
                item.Extension = PresenterItemExtensionFactory.CreateExtension(item);
            }
            return item;
        }

        public IPresenterItemMatch CreateTempMatch(bool bCreateExtension)
        {
            // The shorter overloads fill in the current time and the device's collection id.
            return CreateTempMatch(bCreateExtension, DateTimeOffset.Now, LocalStore.LocalCollectionId);
        }

        public IPresenterItemMatch CreateTempMatch(bool bCreateExtension, DateTimeOffset createdDate)
        {
            return CreateTempMatch(bCreateExtension, createdDate, LocalStore.LocalCollectionId);
        }

        public IPresenterItemMatch CreateTempMatch(bool bCreateExtension, DateTimeOffset createdDate, long collectionId)
        {
            // The notebook id stays zero until the cache's AddPresenterItem assigns one from the
            // store. Only the local date and time of createdDate are kept.
            PIMatch match = new PIMatch(m_presenterContext, m_store, new DCPReference(LocalStore.LocalPoolId, collectionId, 0), createdDate.LocalDateTime);
            if (DefaultNameSetterForPIMatch != null)
            {
                match.Name = DefaultNameSetterForPIMatch(match);
            }
            return WithExtension(match, bCreateExtension);
        }

        public IPresenterItemMatch CreateTempMatch(bool bCreateExtension, DateTimeOffset createdDate, IEnumerable<long> collectionIds)
        {
            // Only the first collection id is used, and an empty sequence falls back to the
            // device's collection. Example: ids 12 and 40 give a notebook in collection 12.
            return CreateTempMatch(bCreateExtension, createdDate, collectionIds.DefaultIfEmpty(LocalStore.LocalCollectionId).First());
        }

        public IPresenterItemScene CreateTempScene(bool bCreateExtension)
        {
            // Zero notebook, scene and segment ids mark the scene as temporary; the segment below
            // is built the same way.
            PIScene scene = new PIScene(m_presenterContext, new DCPReference(LocalStore.LocalPoolId, LocalStore.LocalCollectionId, 0, 0, 0));
            if (DefaultNameSetterForPIScene != null)
            {
                scene.Name = DefaultNameSetterForPIScene(scene);
            }
            return WithExtension(scene, bCreateExtension);
        }

        public IPresenterItemSegment CreateTempSegment(bool bCreateExtension)
        {
            PISegment segment = new PISegment(m_presenterContext, new DCPReference(LocalStore.LocalPoolId, LocalStore.LocalCollectionId, 0, 0, 0));
            if (DefaultNameSetterForPISegment != null)
            {
                segment.Name = DefaultNameSetterForPISegment(segment);
            }
            return WithExtension(segment, bCreateExtension);
        }

        public IPresenterItemTaggingTemplate CreateTempTaggingTemplate(bool bCreateExtension)
        {
            // A template reference has only the pool id, with zero collection and template ids;
            // the cache's AddPresenterItem gives it an id.
            PITaggingTemplate template = new PITaggingTemplate(m_presenterContext, m_store, new DCPReference(LocalStore.LocalPoolId, 0, 0));
            if (DefaultNameSetterForPITaggingTemplate != null)
            {
                template.Name = DefaultNameSetterForPITaggingTemplate(template);
            }
            return WithExtension(template, bCreateExtension);
        }

        public IPresenterItemCollection CreateTempCollection(bool bCreateExtension, string collectionName)
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        public IStaticPlaylist CreateStaticPlaylist(PlayListBasicInfo playlistBasicInfo, bool bCreateExtension)
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        public IStaticPlaylist CreateStaticPlaylist(long staticPlaylistId, bool bCreateExtension)
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        public IPlaylistBase CreatePlaylist(PlayListBasicInfo playlistBasicInfo, int itemsPerPage, bool bCreateExtension)
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        public ISmartPlaylist CreateSmartPlaylist(PlayListBasicInfo playlistBasicInfo, int itemsPerPage, bool bCreateExtension)
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        /// <summary>
        /// A playlist of the segments the search finds in the local notebooks, grown page by page.
        /// </summary>
        public ISmartPlaylist CreateSegmentSmartPlaylist(long channelId, long collectionId, SearchContext searchContext, int totalItemsCount, int contentStartIndex, int itemsPerPage, bool bCreateExtension)
        {
            // The first argument picks the kind of result: false here for segments, true in
            // CreateMatchSmartPlaylist for notebooks. The context and page size are set after
            // construction.
            PISmartPlaylist playlist = new PISmartPlaylist(false, channelId, collectionId, searchContext, contentStartIndex, totalItemsCount);
            playlist.PresenterContext = m_presenterContext;
            playlist.ItemsPerPage = itemsPerPage;
            return WithExtension(playlist, bCreateExtension);
        }

        public ISmartPlaylist CreateMatchSmartPlaylist(long channelId, long collectionId, SearchContext searchContext, int totalItemsCount, int contentStartIndex, int itemsPerPage, bool bCreateExtension)
        {
            PISmartPlaylist playlist = new PISmartPlaylist(true, channelId, collectionId, searchContext, contentStartIndex, totalItemsCount);
            playlist.PresenterContext = m_presenterContext;
            playlist.ItemsPerPage = itemsPerPage;
            return WithExtension(playlist, bCreateExtension);
        }

        public ISmartPlaylist CreateSegmentSmartPlaylist(long channelId, long collectionId, SearchContext searchContext, int totalItemsCount, SegmentSearchInfo[] firstPageSegmentList, bool bCreateExtension)
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        public ISmartPlaylist CreateMatchSmartPlaylist(long channelId, long collectionId, SearchContext searchContext, int totalItemsCount, MatchBasic[] firstPageVideoList, bool bCreateExtension)
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        public IStoryboard CreateStoryboard(IPresenterItemMatch container, bool bCreateExtension)
        {
            return WithExtension(new PIStoryboard(container), bCreateExtension);
        }

        public IDirectStoryboard CreateDirectStoryboard(bool bCreateExtension)
        {
            return WithExtension(new PIDirectStoryboard(), bCreateExtension);
        }

        /// <summary>
        /// Reads a notebook from a document file; the notebook is not put in the cache.
        /// </summary>
        public IPresenterItemMatch LoadMatch(string serializationFile, bool bCreateExtension)
        {
            // The root element's Id attribute becomes the notebook id. The explicit conversion
            // throws if the attribute is missing or not a number, before any item is made.
            long id = (long)XElement.Load(serializationFile).Attribute("Id");
            // The creation date is set to now, and the store then fills the notebook from the
            // file. To reach the cache it must go through AddPresenterItem, which keeps a non-zero
            // id.
            PIMatch match = new PIMatch(m_presenterContext, m_store, new DCPReference(LocalStore.LocalPoolId, LocalStore.LocalCollectionId, id), DateTime.Now);
            m_store.LoadMatch(match, serializationFile);
            return WithExtension(match, bCreateExtension);
        }

        public void SaveMatch(IPresenterItemMatch document, string serializationFile)
        {
            // Because of the cast, only notebooks built by this model can be saved.
            m_store.SaveMatch((PIMatch)document, serializationFile);
        }

        /// <summary>
        /// A copy of the notebook with its scenes and segments, under the same id, outside the cache.
        /// </summary>
        public IPresenterItemMatch CloneMatch_NoGlobalCache(IPresenterItemMatch presenterItemMatch)
        {
            PIMatch source = (PIMatch)presenterItemMatch;
            // The clone keeps the source's reference and creation date but has no presenter
            // context. It reads its content through a separate factory that also has none, so it
            // is not tied to this context or its cache.
            PIMatch clone = new PIMatch(null, m_store, new DCPReference(source.ContentReference), source.CreatedDate);
            // The source's XML form is read back into the clone using that context-free factory.
            clone.ReadXml(source.ToXml(), new PresenterItemFactory(null, m_store));
            return clone;
        }

        public IPresenterItemSegment CreateSegment(IPresenterItemScene scene, long cueIn, long cueOut, string name)
        {
            // The segment gets an extension when an extension factory is set, and the given name
            // replaces any default name.
            IPresenterItemSegment segment = CreateTempSegment(true);
            segment.CueIn = cueIn;
            segment.CueOut = cueOut;
            segment.Name = name;
            // The second argument of AddChild is true only when the scene sits in a notebook that
            // already has an id. Example: a scene of a temporary notebook with id 0 gets false,
            // and a scene of notebook 9 gets true.
            scene.AddChild(segment, scene.ParentMatch != null && scene.ParentMatch.Id != 0);
            return segment;
        }

        public IPresenterItemMatch CreateSingleSceneDocument()
        {
            return CreateSingleSceneDocument(DateTimeOffset.Now, LocalStore.LocalCollectionId);
        }

        public IPresenterItemMatch CreateSingleSceneDocument(long collectionId)
        {
            return CreateSingleSceneDocument(DateTimeOffset.Now, collectionId);
        }

        public IPresenterItemMatch CreateSingleSceneDocument(DateTimeOffset createdDate, long collectionId)
        {
            // The notebook and its single scene both get an extension when possible; neither is in
            // the cache or has an id yet.
            IPresenterItemMatch match = CreateTempMatch(true, createdDate, collectionId);
            match.AddScene(CreateTempScene(true));
            return match;
        }

        /// <summary>
        /// The item a reference names: a template (pool and template id, no collection), a segment,
        /// a scene or a notebook.
        /// </summary>
        public IPresenterItem CreatePresenterItem(DCPReference contentReference, bool bCreateExtension)
        {
            // The reference is copied before use, and the checks run from template down to
            // notebook. Example: a reference with scene 2 and segment 3 gives a segment, and one
            // with scene 2 and segment 0 gives a scene.
            DCPReference reference = new DCPReference(contentReference);
            if (reference.IsTaggingTemplate)
            {
                return WithExtension(new PITaggingTemplate(m_presenterContext, m_store, reference), bCreateExtension);
            }
            if (reference.SegmentId != 0)
            {
                return WithExtension(new PISegment(m_presenterContext, reference), bCreateExtension);
            }
            if (reference.SceneId != 0)
            {
                return WithExtension(new PIScene(m_presenterContext, reference), bCreateExtension);
            }
            if (reference.MatchId != 0)
            {
                return WithExtension(new PIMatch(m_presenterContext, m_store, reference, DateTime.Now), bCreateExtension);
            }
            // A reference with none of these ids, such as a channel or collection, throws.
            throw new NotSupportedException(NotKeptLocally);
        }

        public IPresenterItem CreatePresenterItem(DCPReference contentReference, bool bCreateExtension, object itemContext)
        {
            // The item context is ignored.
            return CreatePresenterItem(contentReference, bCreateExtension);
        }

        public IPresenterItem CreatePresenterItem(ContentBase contentBase, bool bCreateExtension)
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        public IPresenterItemChannel CreateChannel(ChannelBasic channelBasic, bool bCreateExtension)
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        public IPresenterItemCollection CreateCollection(CollectionBasic collectionBasic, bool bCreateExtension)
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        public IPresenterItemMatch CreateMatch(MatchBasic matchBasic, bool bCreateExtension)
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        public IPresenterItemMatch CreateMatch(MatchBasic matchBasic, MatchExtended matchExtended, bool bCreateExtension)
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        public IPresenterItemScene CreateScene(SceneBasic sceneBasic, long poolId, long collectionId, long matchId, bool bCreateExtension)
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        public IPresenterItemSegment CreateSegment(SegmentBasic segmentBasic, long poolId, long collectionId, bool bCreateExtension)
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        public IPresenterItemChannel CreateChannel(bool bCreateExtension)
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        public IPresenterItemCollection CreateCollection(bool bCreateExtension)
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        public IPresenterItemMatch CreateMatch(bool bCreateExtension)
        {
            // The parameterless creators return temporary items, the same as the CreateTemp
            // methods.
            return CreateTempMatch(bCreateExtension);
        }

        public IPresenterItemScene CreateScene(bool bCreateExtension)
        {
            return CreateTempScene(bCreateExtension);
        }

        public IPresenterItemSegment CreateSegment(bool bCreateExtension)
        {
            return CreateTempSegment(bCreateExtension);
        }
    }
}
