/*
 * Holds the signed-in user's personal-channel info and keeps it in step with the session's
 * security token. The constructor listens to the session manager's property changes and fetches at
 * once when a user is already signed in with a token. After that, a new token starts a fetch and
 * an empty one clears the info. Every channel property reads the single cached info object,
 * returning null, false or -1 while there is none. Create asks the service for a channel and,
 * after success, fetches the info again.
 */
using System;
using System.ComponentModel;
using Renmevik.Common;
using Renmevik.DCPSecurity.Base;
using Renmevik.Model.Session;

namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// The personal channel of the signed-in user. Its info is fetched whenever the session gets a
    /// new token, and forgotten when the user signs out.
    /// </summary>
    public class PersonalChannel : BindableObject, IPersonalChannel
    {
        public PersonalChannel(ISessionManager sessionManager)
        {
            m_sessionManager = sessionManager;
            // The handler is attached before the check, so token changes after construction are
            // seen. With no user or no token, the info stays empty until the token changes.
            m_sessionManager.PropertyChanged += OnSessionManagerPropertyChanged;
            if (m_sessionManager.IsUserLoggedIn && !string.IsNullOrEmpty(m_sessionManager.SecurityToken))
            {
                RetrieveInfo();
            }
        }

        public event PersonalChannelCreationCompletedHandler PersonalChannelCreationCompleted;

        public event PersonalChannelCreationFailedHandler PersonalChannelCreationFailed;

        public event ChannelInfoRetrievedFailedHandler ChannelInfoRetrievalFailed;

        public string ChannelLogoUrl
        {
            get { return m_info != null ? m_info.PersonalChannelLogoUrl : null; }
        }

        public bool HasPersonalChannel
        {
            get { return m_info != null && m_info.HasPersonalChannel; }
        }

        public long ChannelId
        {
            get { return m_info != null ? m_info.PersonnalChannelId : -1; }
        }

        public string ChannelName
        {
            get { return m_info != null ? m_info.PersonalChannelName : null; }
        }

        /// <summary>
        /// True once the info says the signed-in user has no personal channel yet and may create one.
        /// </summary>
        public bool CanCreate
        {
            get { return m_info != null && !m_info.HasPersonalChannel && m_info.CanCreatePersonnalChannel; }
        }

        public bool IsRetrievingInfo
        {
            get { return m_isRetrievingInfo; }
            // Set to true before each fetch starts and back to false as soon as its reply arrives,
            // whether the fetch failed or not.
            private set
            {
                m_isRetrievingInfo = value;
                RaisePropertyChanged("IsRetrievingInfo");
            }
        }

        /// <summary>
        /// Creates the channel, then fetches the info again so the properties show it.
        /// </summary>
        public void Create(CreateChannelRequest channelInfo)
        {
            WebServiceClient client = WebServiceClient.Create();
            client.CreatePersonalChannelCompleted += (sender, e) =>
            {
                Exception error = e.GetWCFClientResultException();
                if (error != null)
                {
                    // A transport failure is reported as NotOk with the exception. A refusal by
                    // the service below is reported with its own status and no exception.
                    PersonalChannelCreationFailed?.Invoke(this, CreateChannelOperationStatusEnum.NotOk, error);
                    return;
                }
                if (e.Result.OperationStatus != CreateChannelOperationStatusEnum.Ok)
                {
                    PersonalChannelCreationFailed?.Invoke(this, e.Result.OperationStatus, null);
                    return;
                }
                // RetrieveInfo only starts the fetch, so PersonalChannelCreationCompleted fires
                // before the new info is set, and the properties may still show no channel.
                RetrieveInfo();
                PersonalChannelCreationCompleted?.Invoke(this, e.Result);
            };
            client.CreatePersonalChannelAsync(channelInfo, m_sessionManager.SecurityToken);
        }

        private void OnSessionManagerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only SecurityToken changes matter; every other session property is ignored.
            if (!BindableObject.IsProperty(sender, e, "SecurityToken"))
            {
                return;
            }
            // A null or empty token means signed out: the info is dropped and the properties
            // return to their defaults.
            if (string.IsNullOrEmpty(m_sessionManager.SecurityToken))
            {
                SetInfo(null);
            }
            else
            {
                RetrieveInfo();
            }
        }

        private void RetrieveInfo()
        {
            IsRetrievingInfo = true;
            WebServiceClient client = WebServiceClient.Create();
            client.GetUserPersonnalChannelRelatedInfoCompleted += (sender, e) =>
            {
                IsRetrievingInfo = false;
                Exception error = e.GetWCFClientResultException();
                if (error != null)
                {
                    // On failure SetInfo is not called, so the info held before stays in place.
                    ChannelInfoRetrievalFailed?.Invoke(this, error);
                    return;
                }
                SetInfo(e.Result);
            };
            client.GetUserPersonnalChannelRelatedInfoAsync(m_sessionManager.SecurityToken);
        }

        private void SetInfo(UserPersonalChannelRelatedInfo info)
        {
            // Every channel property reads m_info, so each one gets a change notification, even
            // when info is null.
            m_info = info;
            RaisePropertyChanged("HasPersonalChannel");
            RaisePropertyChanged("ChannelId");
            RaisePropertyChanged("ChannelName");
            RaisePropertyChanged("ChannelLogoUrl");
            RaisePropertyChanged("CanCreate");
        }

        private ISessionManager m_sessionManager;
        /// <summary>
        /// Null while signed out or until the first fetch succeeds.
        /// </summary>
        private UserPersonalChannelRelatedInfo m_info;
        private bool m_isRetrievingInfo;
    }
}
