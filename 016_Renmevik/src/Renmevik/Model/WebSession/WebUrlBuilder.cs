using Renmevik.Library.Base;
using Renmevik.Library.Common;
using Renmevik.Library.Web;
using Renmevik.Model.Session;

namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// A Url Builder for Presenter
    /// </summary>
    public class WebUrlBuilder : IWebUrlBuilder
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WebUrlBuilder"/> class with the specified session context
        /// </summary>
        /// <param name="sessionContext"></param>
        public WebUrlBuilder(ISessionContext sessionContext)
        {
            m_sessionContext = sessionContext;
        }

        #endregion

        #region IWebUrlBuilder Members

        public string BuildContentReferenceWebUrl(DCPReference contentReference)
        {
            // The development-mode flag handed to the perma link builder is what IsDevelopmentUrl
            // reports for the current session server.
            bool isInDebug = Session.DefaultServer.IsDevelopmentUrl(m_sessionContext.SessionManager.Server);
            var linkBuilder = new PermaLinkBuilder(useDevelopmentMode: isInDebug);
            // The link is built from the reference alone and carries no bookmark for search,
            // navigation or player state.
            return linkBuilder.BuildPermaLink(contentReference);
        }
        /// <summary>
        /// Build the redirection URL in order to direct user at the specified application context
        /// <remarks>The URL will redirect to a context between 
        /// <list type="bullet">
        ///		<item><description>1/ the current content context (when playerContext is null)</description></item>
        ///		<item><description>2/ the current player context (when playerContext is not null)</description></item>
        ///	</list> 
        /// depending on playerContext value
        /// </remarks>
        /// </summary>
        /// <returns></returns>
        public string BuildContentContextWebUrl()
        {
            return BuildContentContextWebUrl(null);
        }
        /// <summary>
        /// Build the redirection URL in order to direct user at the specified application context
        /// <remarks>The URL will redirect to a context between 
        /// <list type="bullet">
        ///		<item><description>1/ the current content context (when playerContext is null)</description></item>
        ///		<item><description>2/ the current player context (when playerContext is not null)</description></item>
        ///	</list> 
        /// depending on playerContext value
        /// </remarks>
        /// </summary>
        /// <param name="playerContext"></param>
        /// <returns></returns>
        public string BuildContentContextWebUrl(IPlayerContext playerContext)
        {
            // A channel id of 0 means no channel is open. In that case the method returns an empty
            // string rather than null, so callers can test for emptiness.
            long currentChannelId = m_sessionContext.SessionLocationManager.LocationContext.ChannelId;

            if (currentChannelId != 0)
            {
                // Check if the URL should redirect to a specified content or a specified player context
                DCPReference goToThisContentReference = null;
                // A player context that is present but invalid (foreign channel, no reference,
                // MatchId of 0 or less) falls back to the content context instead of failing.
                if (playerContext != null && IsPlayerContextValidForBuildingWebUrl(playerContext))
                {
                    // CASE: the redirection is based on a player context
                    goToThisContentReference = playerContext.PlayerContentReference;
                }
                else
                {
                    // CASE: the redirection is based on the current content context
                    goToThisContentReference = ContentContextDCPReference;
                }

                bool isInDebug = Session.DefaultServer.IsDevelopmentUrl(m_sessionContext.SessionManager.Server);
                var linkBuilder = new PermaLinkBuilder(useDevelopmentMode: isInDebug);

                // The bookmark is appended after the perma link is built, so it always follows the
                // base link produced for the chosen reference.
                string retURL = linkBuilder.BuildPermaLink(goToThisContentReference);
                // The original playerContext is passed on even when it failed validation. The
                // bookmark step then decides the view mode on its own check.
                retURL = AppendContentContextUrlBookmark(retURL, playerContext);

                return retURL;
            }

            return string.Empty;
        }
        /// <summary>
        /// Takes a URL in input and appends a bookmark to specify the current content context
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public string AppendContentContextUrlBookmark( string url, IPlayerContext playerContext)
        {
            // This re-reads the channel id rather than trusting the caller, so a url passed in
            // while no channel is open comes back unchanged.
            long currentChannelId = m_sessionContext.SessionLocationManager.LocationContext.ChannelId;

            if (currentChannelId != 0)
            {
                // A non-null player context forces a bookmark even with default search state. A
                // player context that fails validation still gets a bookmark, but in ContentView
                // mode.
                if (MustAppendSearchContextInContentContextWebUrl || playerContext != null )
                {
                    // Create the application context
                    ApplicationMode.ViewModeEnum viewMode = (playerContext != null && IsPlayerContextValidForBuildingWebUrl(playerContext))? ApplicationMode.ViewModeEnum.PlayerView : ApplicationMode.ViewModeEnum.ContentView;
                    // The content context is rebuilt from the live search context each time. Two
                    // calls with different search state in between produce different bookmarks for
                    // the same url.
                    var appContext = new ApplicationContext(currentChannelId, viewMode, m_sessionContext.SessionLocationManager.CreateContentContext(m_sessionContext.SearchContext, m_sessionContext.DocumentIsTarget), playerContext);
                    var linkBuilder = new WebLinkBuilder(m_sessionContext.SessionManager.Server);
                    return linkBuilder.AppendApplicationContextBookmark(url, appContext);
                }
            }
            // The input url is returned as is when no bookmark applies. This keeps the call
            // idempotent for default search state.
            return url;
        }

        /// <summary>
        /// Takes a URL in input and replaces the ref query parameter if exists with the new content reference
        /// </summary>
        /// <param name="url"></param>
        /// <param name="oldContentRef"></param>
        /// <param name="newContentRef"></param>
        /// <returns></returns>
        public string ReplaceContentRefUrlQueryParam(string url, Renmevik.Library.Base.DCPReference oldContentRef, Renmevik.Library.Base.DCPReference newContentRef)
        {
            // Replacement is delegated to WebLinkBuilder for the current server. The summary
            // states that a url with no ref parameter is expected to come back without that
            // replacement.
            var linkBuilder = new WebLinkBuilder(m_sessionContext.SessionManager.Server);
            return linkBuilder.ReplaceContentRefQueryUrl(url, oldContentRef, newContentRef);
        }

        public string BuildEmbedPreviewUrl(string embedCodeIdentifier, int width, int height)
        {
            var linkBuilder = new WebLinkBuilder(m_sessionContext.SessionManager.Server);
            return linkBuilder.BuildEmbedPreviewUrl(embedCodeIdentifier, width, height);
        }
        #endregion

        #region Protected members

        /// <summary>
        /// Determine if this player context is valid for building a player context dependant web URL
        /// </summary>
        /// <param name="playerContext"></param>
        /// <returns></returns>
        protected bool IsPlayerContextValidForBuildingWebUrl(IPlayerContext playerContext)
        {
            // A reference is usable only if it is present, belongs to the currently open channel,
            // and points at a match with a positive id.
            if (playerContext == null || playerContext.PlayerContentReference == null)
                return false;

            if (playerContext.PlayerContentReference.PoolId != m_sessionContext.SessionLocationManager.LocationContext.ChannelId)
                return false;

            return (playerContext.PlayerContentReference.MatchId > 0);
        }

        /// <summary>
        /// Get a DCPReference from the Content Context
        /// </summary>
        protected DCPReference ContentContextDCPReference
        {
            get
            {
                // Yields null when no channel is open. BuildContentContextWebUrl only reads this
                // inside its own non-zero channel check.
                long currentChannelId = m_sessionContext.SessionLocationManager.LocationContext.ChannelId;

                if (currentChannelId != 0)
                {
                    // A collection id of 0 means the channel root, so a channel-only reference is
                    // built, e.g. channel 12 with collection 0 gives DCPReference(12).
                    if (m_sessionContext.SessionLocationManager.LocationContext.CollectionId != 0)
                        return new DCPReference(currentChannelId, m_sessionContext.SessionLocationManager.LocationContext.CollectionId);
                    else
                        return new DCPReference(currentChannelId);
                }
                return null;
            }
        }

        /// <summary>
        /// This is true when any part of the search state differs from its default: a filter, a
        /// non-default navigation, or a non-default sort. Only then does a plain content context
        /// url need a bookmark.
        /// </summary>
        protected bool MustAppendSearchContextInContentContextWebUrl
        {
            get
            {
                // There is a filter applied
                if (m_sessionContext.SearchContext.FilterContext.HasFilter)
                {
                    return  true;
                }

                // Or the navigation is not the default navigation.
                if (m_sessionContext.NavigationManager.MustBeInitWithNavigationByDefault &&
                    m_sessionContext.NavigationManager.NavigationSettings.HasNavigationTreeDefinitionList &&
                    m_sessionContext.SessionLocationManager.LocationContext.CollectionId == 0)
                {
                    var navigationContext = m_sessionContext.NavigationManager.CreateDefaultNavigationContext();

                    if (!m_sessionContext.SearchContext.NavigationContext.Equals(navigationContext))
                        return true;
                }
                else if (m_sessionContext.SearchContext.NavigationContext.HasNavigation)
                {
                    return true;
                }

                // Or the sorting is not the default one
                return !m_sessionContext.SearchContext.SortingContext.Equals(new SortingContextFactory().DefaultMatchSorting);
            }
        }
        #endregion
        #region Private members

        /// <summary>
        /// Current Session Context
        /// </summary>
        private ISessionContext m_sessionContext;

        #endregion
    }
}
