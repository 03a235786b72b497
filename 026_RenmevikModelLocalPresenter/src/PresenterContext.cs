/*
 * Builds the object graph behind the device-side presenter model and hands it out through the
 * presenter interfaces. The one-argument constructor wires a single LocalStore, item factory and
 * item cache together. Every manager that needs items is given that same cache, so lookups,
 * keywords and locations all see one set of items. The two-argument constructor runs the first one
 * and then adds the session, account manager and library data retriever factory; without it those
 * three properties return null. Platform-only services return null, the embed members return false
 * or null, and the culture is always the thread's current UI culture.
 */
using System;
using System.ComponentModel;
using System.Globalization;

using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Session;

namespace Renmevik.Model.LocalPresenter
{
    /// <summary>
    /// The presenter model of the notebooks and tagging templates kept on the device, stored in
    /// files under the app's files directory. The platform's services (freeze, server edits) are
    /// not part of it: those members are null; the session, accounts and channel lists are there
    /// only when a web session is given (the app's connected context).
    /// </summary>
    public class PresenterContext : IPresenterContext, IPresenterEmbedContext
    {
        /// <summary>
        /// Serves both the presenter and the session location interfaces, so LocationManager and
        /// SessionLocationManager return the same object.
        /// </summary>
        private PresenterCommon.LocationManager m_locationManager;
        private GlobalCacheManager m_globalCacheManager;
        private PresenterItemRetrieverFactory m_presenterItemRetrieverFactory;
        /// <summary>
        /// Created at field initialisation, so it exists whichever constructor runs; the same holds
        /// for the navigation and filter managers.
        /// </summary>
        private SearchContext m_searchContext = new SearchContext();
        private LocalKeywordManagerHolder m_keywordManagerHolder;
        private LocalNavigationManager m_navigationManager = new LocalNavigationManager();
        private WebSession.FilterManager m_filterManager = new WebSession.FilterManager();
        private WebSession.MediaManager m_mediaManager;
        /// <summary>
        /// These three stay null when only the one-argument constructor is used.
        /// </summary>
        private WebSession.SessionManager m_sessionManager;
        private WebSession.AccountManager m_accountManager;
        private WebSession.LibraryDataRetrieverFactory m_libraryDataRetrieverFactory;

        /// <summary>
        /// The chained constructor runs first, so the store, cache and managers already exist when
        /// the session members are set. The account manager is built on the given session manager.
        /// </summary>
        public PresenterContext(string filesDirectory, WebSession.SessionManager sessionManager) : this(filesDirectory)
        {
            m_sessionManager = sessionManager;
            m_accountManager = new WebSession.AccountManager(sessionManager);
            m_libraryDataRetrieverFactory = new WebSession.LibraryDataRetrieverFactory();
        }

        public PresenterContext(string filesDirectory)
        {
            // The store and the factory need each other: the factory gets the store here, and the
            // store gets the factory on the next line. Both happen before the cache, which takes
            // both, is built.
            LocalStore store = new LocalStore(filesDirectory);
            // The factory keeps a reference to this context while the rest of this constructor is
            // still filling in its fields.
            PresenterItemFactory presenterItemFactory = new PresenterItemFactory(this, store);
            store.PresenterItemFactory = presenterItemFactory;
            PresenterDataGlobalCache presenterDataGlobalCache = new PresenterDataGlobalCache(store, presenterItemFactory);
            m_keywordManagerHolder = new LocalKeywordManagerHolder(presenterDataGlobalCache);
            m_globalCacheManager = new GlobalCacheManager(presenterDataGlobalCache, presenterItemFactory);
            m_presenterItemRetrieverFactory = new PresenterItemRetrieverFactory(store, presenterDataGlobalCache);
            m_locationManager = new PresenterCommon.LocationManager(presenterDataGlobalCache);
            // The location manager starts at the device's pool and collection ids, the only
            // location the local store holds.
            m_locationManager.Init(new LocationContext(LocalStore.LocalPoolId, LocalStore.LocalCollectionId));
            // Publishing reads the media through it; the items find their files in their own folders.
            m_mediaManager = new WebSession.MediaManager();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public Presenter.ILocationManager LocationManager
        {
            get { return m_locationManager; }
        }

        public IGlobalCacheManager GlobalCacheManager
        {
            get { return m_globalCacheManager; }
        }

        public IPresenterItemRetrieverFactory PresenterItemRetrieverFactory
        {
            get { return m_presenterItemRetrieverFactory; }
        }

        public IDataUpdaterFactory DataUpdaterFactory
        {
            get { return null; }
        }

        public IKeywordManagerHolder KeywordManagerHolder
        {
            get { return m_keywordManagerHolder; }
        }

        public Presenter.IEditionContextFactory EditionContextFactory
        {
            get { return null; }
        }

        public IPIHelperInternal PIHelperInternal
        {
            get { return null; }
        }

        public ISessionManager SessionManager
        {
            get { return m_sessionManager; }
        }

        public IAccountManager AccountManager
        {
            get { return m_accountManager; }
        }

        public INavigationManager NavigationManager
        {
            get { return m_navigationManager; }
        }

        public Session.ILocationManager SessionLocationManager
        {
            get { return m_locationManager; }
        }

        public IMediaManager MediaManager
        {
            get { return m_mediaManager; }
        }

        public ILibraryDataRetrieverFactory LibraryDataRetrieverFactory
        {
            get { return m_libraryDataRetrieverFactory; }
        }

        public IFreezeManager FreezeManager
        {
            get { return null; }
        }

        public IFilterManager FilterManager
        {
            get { return m_filterManager; }
        }

        public SearchContext SearchContext
        {
            get { return m_searchContext; }
        }

        public bool DocumentIsTarget
        {
            get { return false; }
        }

        public bool IsWeb
        {
            get { return false; }
        }

        public bool IsEmbedded
        {
            get { return false; }
        }

        public CultureInfo UICulture
        {
            get { return CultureInfo.CurrentUICulture; }
        }

        public bool HasEmbeddedPlaylists
        {
            get { return false; }
        }

        public PlaylistList EmbeddedPlaylistList
        {
            get { return null; }
        }

        /// <summary>
        /// Always throws NotSupportedException, whatever code and size are passed.
        /// </summary>
        public string BuildEmbedPreviewUrl(string embedCodeIdentifier, int width, int height)
        {
            throw new NotSupportedException("Notebooks kept on the device have no embed previews.");
        }
    }
}
