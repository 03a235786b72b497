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
    /// files under the app's files directory. The platform's services (session, accounts,
    /// media, freeze, server edits) are not part of it: those members are null.
    /// </summary>
    public class PresenterContext : IPresenterContext, IPresenterEmbedContext
    {
        private PresenterCommon.LocationManager m_locationManager;
        private GlobalCacheManager m_globalCacheManager;
        private PresenterItemRetrieverFactory m_presenterItemRetrieverFactory;
        private SearchContext m_searchContext = new SearchContext();
        private LocalKeywordManagerHolder m_keywordManagerHolder;
        private LocalNavigationManager m_navigationManager = new LocalNavigationManager();
        private WebSession.FilterManager m_filterManager = new WebSession.FilterManager();

        public PresenterContext(string filesDirectory)
        {
            LocalStore store = new LocalStore(filesDirectory);
            PresenterItemFactory presenterItemFactory = new PresenterItemFactory(this, store);
            store.PresenterItemFactory = presenterItemFactory;
            PresenterDataGlobalCache presenterDataGlobalCache = new PresenterDataGlobalCache(store, presenterItemFactory);
            m_keywordManagerHolder = new LocalKeywordManagerHolder(presenterDataGlobalCache);
            m_globalCacheManager = new GlobalCacheManager(presenterDataGlobalCache, presenterItemFactory);
            m_presenterItemRetrieverFactory = new PresenterItemRetrieverFactory(store, presenterDataGlobalCache);
            m_locationManager = new PresenterCommon.LocationManager(presenterDataGlobalCache);
            m_locationManager.Init(new LocationContext(LocalStore.LocalPoolId, LocalStore.LocalCollectionId));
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
            get { return null; }
        }

        public IAccountManager AccountManager
        {
            get { return null; }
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
            get { return null; }
        }

        public ILibraryDataRetrieverFactory LibraryDataRetrieverFactory
        {
            get { return null; }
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

        public string BuildEmbedPreviewUrl(string embedCodeIdentifier, int width, int height)
        {
            throw new NotSupportedException("Notebooks kept on the device have no embed previews.");
        }
    }
}
