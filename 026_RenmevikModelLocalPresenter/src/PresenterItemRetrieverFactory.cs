/*
 * Hands out retrievers over the device's local store. Segment and tagging-template retrievers are
 * built on the store and shared presenter cache that the factory was given. The other four kinds
 * throw NotSupportedException when asked for.
 */
using System;

using Renmevik.Model.Presenter;

namespace Renmevik.Model.LocalPresenter
{
    /// <summary>
    /// Retrievers over the device's notebooks and templates. Collections, favorites, platform
    /// playlists and notebook searches are the platform's: not kept on the device.
    /// </summary>
    public class PresenterItemRetrieverFactory : IPresenterItemRetrieverFactory
    {
        /// <summary>
        /// One message serves every unsupported kind, so callers see the same text whichever
        /// retriever they asked for.
        /// </summary>
        private const string NotKeptLocally = "Platform records are not kept on the device.";

        private LocalStore m_store;
        private IPresenterDataGlobalCache m_presenterDataGlobalCache;

        public PresenterItemRetrieverFactory(LocalStore store, IPresenterDataGlobalCache presenterDataGlobalCache)
        {
            m_store = store;
            m_presenterDataGlobalCache = presenterDataGlobalCache;
        }

        /// <summary>
        /// Each call builds a fresh retriever, so event handlers attached to one are not seen by
        /// another; all of them share the factory's store and cache.
        /// </summary>
        public IPresenterItemSegmentListDataRetriever CreatePresenterItemSegmentListDataRetriever(bool withInternalCache = true)
        {
            return new SegmentListDataRetriever(m_store, m_presenterDataGlobalCache);
        }

        public IPresenterItemTaggingTemplateListDataRetriever CreatePresenterItemTaggingTemplateListDataRetriever()
        {
            return new TaggingTemplateListDataRetriever(m_store, m_presenterDataGlobalCache);
        }

        /// <summary>
        /// Throws at creation rather than at retrieval, so a caller learns of the gap before wiring
        /// any events.
        /// </summary>
        public IPresenterItemMatchListDataRetriever CreatePresenterItemMatchListDataRetriever()
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        public IPresenterItemCollectionListDataRetriever CreatePresenterItemCollectionListDataRetriever()
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        public IPresenterItemMatchListDataRetriever CreateFavoritePresenterItemMatchDataRetriever()
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        public IPresenterItemPlaylistListDataRetriever CreatePresenterItemPlaylistListDataRetriever()
        {
            throw new NotSupportedException(NotKeptLocally);
        }
    }
}
