using Renmevik.Common;
using Renmevik.DCPSecurity.Base;
using Renmevik.Library.Base;
using Renmevik.Model.Session;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// Represents the collection of user subscriptions
    /// </summary>
    public class UserSubscriptions : BindableObject, IUserSubscriptions
    {
        #region Constructor

        public UserSubscriptions(ISessionManager sessionmanager)
        {
            m_sessionManager = sessionmanager;
            INotifyPropertyChanged notifier = sessionmanager as INotifyPropertyChanged;
            if (notifier != null)
            {
                notifier.PropertyChanged += OnSessionManagerPropertyChanged;
            }

            // Each instance owns its own retriever and therefore its own service client.
            m_userSubscriptionsRetriever = new UserSubscriptionsDataRetriever();
        }
        #endregion

        #region IUserSubscriptions Members

        /// <summary>
        /// Raised when the user subscriptions have been retrieved
        /// </summary>
        public event UserSubscriptionsRetrieveHandler UserSubscriptionsRetrieved;

        /// <summary>
        /// Raised when the user subscriptions retrieval failed
        /// </summary>
        public event UserSubscriptionsRetrieveFailedHandler UserSubscriptionsRetrieveFailed;

        #endregion

        #region UserSubscriptions Members

        /// <summary>
        /// Gets a value that indicates whether the user subscriptions have been retrieved
        /// </summary>
        public bool IsRetrieved
        {
            // An empty list still counts as retrieved. Only null means not retrieved.
            get { return m_userSubscriptions != null; }
        }

        /// <summary>
        /// Retrieves the user subscriptions
        /// </summary>
        public void Retrieve()
        {
            // Handlers are attached per call and detached in whichever callback fires. Calling
            // Retrieve again before completion adds duplicate handlers, and the earlier completion
            // detaches only one pair.
            m_userSubscriptionsRetriever.UserSubscriptionsError += OnUserSubscriptionsRetrievalError;
            m_userSubscriptionsRetriever.UserSubscriptionsRetrieved += OnUserSubscriptionsRetrieved;
            m_userSubscriptionsRetriever.RetrieveUserSubscriptions(m_sessionManager);
        }

        /// <summary>
        /// Gets the user subscriptions
        /// </summary>
        public List<ChannelAndCollectionAccessInfo> Subscriptions
        {
            // This is null until the first successful retrieval, and after the setter is given
            // null.
            get { return m_userSubscriptions; }
            protected set
            {
                // Notifications fire only on an actual reference change. IsRetrieved is raised too
                // because it is derived from this list.
                if (m_userSubscriptions != value)
                {
                    m_userSubscriptions = value;
                    RaisePropertyChanged("Subscriptions");
                    RaisePropertyChanged("IsRetrieved");
                }
            }
        }

        /// <summary>
        /// Retrieves the user collection rights over the specified collection
        /// </summary>
        /// <param name="collection"></param>
        /// <returns></returns>
        /// <remarks>The collection specified must be a collection that is parent to a subscription</remarks>
        public UserCollectionRights UserCollectionRightsOn(DCPReference collection)
        {
            // Null means subscriptions are not known yet, which differs from the empty-rights
            // result returned further down.
            if (m_userSubscriptions == null)
            {
                return null;
            }
            // The collection argument must not be null, since its ids are read directly.
            long collectionId = collection.CollectionId;
            long channelId = collection.PoolId;
            // Try to get a collection subscription with this collectionId
            ChannelAndCollectionAccessInfo collectionSubscription = m_userSubscriptions.Find(x => x.CollectionId == collectionId && x.IsCollectionAccess);
            if (collectionSubscription != null)
            {
                return collectionSubscription.UserCollectionRights;
            }

            // Otherwise try to get a channel subscription with this channelId
            ChannelAndCollectionAccessInfo channelSubscription = m_userSubscriptions.Find(x => x.ChannelId == channelId && x.IsChannelAccess);
            if (channelSubscription != null)
            {
                return channelSubscription.UserCollectionRights;
            }
            // When there is no matching subscription, a default rights object is returned instead
            // of null, so callers can read it directly.
            return new UserCollectionRights();
        }
        #endregion

        #region Protected methods

        /// <summary>
        /// Occurs when the user subscriptions retrieval succeeds
        /// </summary>
        /// <param name="userSubscriptions"></param>
        protected void OnUserSubscriptionsRetrieved(IEnumerable<ChannelAndCollectionAccessInfo> userSubscriptions)
        {
            // Both handlers are detached before raising events, so a listener may call Retrieve
            // again without a double subscription.
            m_userSubscriptionsRetriever.UserSubscriptionsError -= OnUserSubscriptionsRetrievalError;
            m_userSubscriptionsRetriever.UserSubscriptionsRetrieved -= OnUserSubscriptionsRetrieved;

            // The results are copied into a new list, so each retrieval replaces the reference and
            // raises property changes.
            Subscriptions = new List<ChannelAndCollectionAccessInfo>(userSubscriptions);

            if (UserSubscriptionsRetrieved != null)
            {
                UserSubscriptionsRetrieved(this, m_userSubscriptions);
            }
        }

        /// <summary>
        /// Occurs when the user subscriptions retrieval fails
        /// </summary>
        /// <param name="exception"></param>
        protected void OnUserSubscriptionsRetrievalError(Exception exception)
        {
            // Both handlers are detached on failure too, so a later Retrieve starts from a clean
            // subscription state.
            m_userSubscriptionsRetriever.UserSubscriptionsError -= OnUserSubscriptionsRetrievalError;
            m_userSubscriptionsRetriever.UserSubscriptionsRetrieved -= OnUserSubscriptionsRetrieved;
            if (UserSubscriptionsRetrieveFailed != null)
            {
                UserSubscriptionsRetrieveFailed(this, exception);
            }
        }

        /// <summary>
        /// Occurs when a session manager's property changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSessionManagerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any change to the login state discards the cached subscriptions, which forces
            // IsRetrieved back to false.
            if (IsProperty(sender, e, "IsUserLoggedIn"))
            {
                Subscriptions = null;
            }
        }
        #endregion

        #region Private data

        private ISessionManager m_sessionManager;
        protected List<ChannelAndCollectionAccessInfo> m_userSubscriptions;
        protected IUserSubscriptionsDataRetriever m_userSubscriptionsRetriever;
        #endregion
    }
}
