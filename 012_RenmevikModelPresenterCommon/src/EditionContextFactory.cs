/*
 * Builds EditionContext objects that bundle the session's security token and user account id with
 * the ids and display names of a match, a channel, or the current location. The session manager
 * supplies the token and user info for every context. The location manager supplies the channel
 * and collection for the session context. Names are copied only when the parent or current items
 * can be reached, so a missing item leaves its name at the EditionContext default.
 * ValidateEditionContext rejects a context whose token is null or empty.
 */
using System;

using Renmevik.Library.Base;
using Renmevik.Library.Web;
using Renmevik.Model.Presenter;
using Renmevik.Model.Session;

namespace Renmevik.Model.PresenterCommon
{
  public class EditionContextFactory : Renmevik.Model.Presenter.IEditionContextFactory
  {
    #region Member Variables
    /// <summary>
    /// Read on every create call, so each context carries the token and user info the session holds
    /// at that moment.
    /// </summary>
    private ISessionManager m_sessionManager;
    /// <summary>
    /// Supplies the location context and current items for CreateSessionEditionContext; both the
    /// match and session creators throw if it is null.
    /// </summary>
    private Renmevik.Model.Presenter.ILocationManager m_locationManager;
    #endregion

    #region Constructors
    /// <summary>
    /// Constructor using sessionManager and locationManager
    /// </summary>
    public EditionContextFactory(ISessionManager sessionManager, Renmevik.Model.Presenter.ILocationManager locationManager)
    {
      m_sessionManager = sessionManager;
      m_locationManager = locationManager;
    }
    #endregion

    #region Public methods
    // This would Create an (excutable) edition context associated with a match : it will contain everything to comunicate with the server
    public EditionContext CreateMatchEditionContext(IPresenterItemMatch match)
    {
      // This check comes before the match check, so a null location manager is reported even when
      // the match is also null.
      if (m_locationManager == null)
      {
        throw new PresenterModelException("Cannot CreateSessionEditionContext : m_locationManager == null");
      }

      if (match == null)
      {
        throw new PresenterModelException("Cannot CreateMatchEditionContext : m_currentMatch == null");
      }

      EditionContext editionContext = new EditionContext();
      editionContext.SecurityToken    = m_sessionManager.SecurityToken;

      // All three ids come from the match's ContentReference, so its PoolId is what becomes
      // ChannelId.
      editionContext.ChannelId        = match.ContentReference.PoolId;
      editionContext.CollectionId     = match.ContentReference.CollectionId;
      editionContext.MatchId          = match.ContentReference.MatchId;

      editionContext.MatchName        = match.Name;

      // The names are found by walking up from match to collection to channel. A match with no
      // parent collection leaves both CollectionName and ChannelName unset.
      IPresenterItemCollection collection = match.ParentCollection;
      if (collection != null)
      {
          editionContext.CollectionName   = collection.Name;

          IPresenterItemChannel channel = collection.ParentChannel;
          if (channel != null)
          {
              editionContext.ChannelName = channel.Name;
          }
      }

      // UserId is set only when the session has user info; otherwise it keeps its EditionContext
      // default.
      Renmevik.DCPSecurity.Base.UserInfo userInfo = m_sessionManager.UserInfo;
      if (userInfo != null)
      {
        editionContext.UserId = userInfo.AccountId;
      }

      return editionContext;
    }

    // This would Create an (excutable) edition context associated with a channel: it will contain everything to comunicate with the server
    public EditionContext CreateChannelEditionContext(IPresenterItemChannel channel)
    {
        // Only channel-level fields are filled; collection and match fields keep their
        // EditionContext defaults.
        EditionContext editionContext = new EditionContext();
        editionContext.SecurityToken = m_sessionManager.SecurityToken;

        editionContext.ChannelId     = channel.Id;
        editionContext.ChannelName   = channel.Name;

        Renmevik.DCPSecurity.Base.UserInfo userInfo = m_sessionManager.UserInfo;
        if (userInfo != null)
        {
            editionContext.UserId = userInfo.AccountId;
        }
        return editionContext;
    }

    // This would Create an (excutable) edition context associated with the current location : it will contain everything to comunicate with the server
    public EditionContext CreateSessionEditionContext()
    {
      if (m_locationManager == null)
      {
        throw new PresenterModelException("Cannot CreateSessionEditionContext : m_locationManager == null");
      }

      EditionContext editionContext = new EditionContext();
      editionContext.SecurityToken    = m_sessionManager.SecurityToken;

      // The ids come from the location context, but the names come from GetCurrentChannel and
      // GetCurrentCollection. An id can therefore be set while its name stays unset when no item
      // is returned.
      editionContext.ChannelId        = m_locationManager.LocationContext.ChannelId;
      editionContext.CollectionId     = m_locationManager.LocationContext.CollectionId;

      IPresenterItemChannel channel = m_locationManager.GetCurrentChannel();
      if (channel != null)
      {
          editionContext.ChannelName = channel.Name;
      }

      IPresenterItemCollection collection = m_locationManager.GetCurrentCollection();
      if (collection != null)
      {
          editionContext.CollectionName = collection.Name;
      }
      // A session context is not tied to a match, so the match fields are set explicitly to 0 and
      // an empty name.
      editionContext.MatchId          = 0;
      editionContext.MatchName        = string.Empty;

      Renmevik.DCPSecurity.Base.UserInfo userInfo = m_sessionManager.UserInfo;
      if (userInfo != null)
      {
        editionContext.UserId = m_sessionManager.UserInfo.AccountId;
      }

      return editionContext;
    }

    #endregion

    #region Private Methods
    private void ValidateEditionContext(EditionContext editionContext)
    {
      // Fails with InvalidOperationException, not PresenterModelException, when the token is null
      // or empty.
      if (String.IsNullOrEmpty(editionContext.SecurityToken))
      {
        throw new InvalidOperationException("ValidateEditionContext failed : null token");
      }
    }

    #endregion
  }
}
