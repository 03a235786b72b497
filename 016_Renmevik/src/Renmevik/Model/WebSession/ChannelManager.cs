/*
 * Keeps the state of one channel for the signed-in user and creates collections in it. Each
 * operation goes through a fresh web service client and uses the session's security token. The
 * channel status is fetched lazily: the first read of ChannelStatus starts a request and returns
 * null. The completion stores the result, raises a property change and then raises
 * ChannelStatusRetrieveCompleted. Reset drops the stored status and fetches it again.
 */
using System;
using Renmevik.Common;
using Renmevik.DCPSecurity.Base;
using Renmevik.Model.Session;

namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// Manages one channel of the signed-in user: its status, fetched on first read and again after
    /// Reset, and the creation of collections in it.
    /// </summary>
    public class ChannelManager : BindableObject, IChannelManager
    {
        public ChannelManager(ISessionManager sessionManager, long channelId)
        {
            m_sessionManager = sessionManager;
            m_channelId = channelId;
        }

        public event CollectionCreationCompletedHandler CollectionCreationCompleted;

        public event CollectionCreationFailedHandler CollectionCreationFailed;

        public event PersonalAccessCreationCompletedHandler PersonalAccessCreationCompleted;

        public event PersonalAccessCreationFailedHandler PersonalAccessCreationFailed;

        public event ChannelStatusRetrieveCompletedHandler ChannelStatusRetrieveCompleted;

        public event ChannelStatusRetrieveFailedHandler ChannelStatusRetrieveFailed;

        public long ChannelId
        {
            get { return m_channelId; }
        }

        /// <summary>
        /// Null until the status arrives; the first read asks the service for it.
        /// </summary>
        public ChannelStatus ChannelStatus
        {
            get
            {
                // The flag stops repeated reads during a pending request from starting more
                // requests; every such read returns null until the reply arrives.
                if (m_channelStatus == null && !m_isRetrievingStatus)
                {
                    RetrieveChannelStatus();
                }
                return m_channelStatus;
            }
        }

        /// <summary>
        /// Unlike the getter, Reset requests the status even while another request is pending.
        /// </summary>
        public void Reset()
        {
            m_channelStatus = null;
            RetrieveChannelStatus();
        }

        public void CreateCollection(CreateCollectionRequest collectionInfo)
        {
            // The caller's request object is changed in place to carry this channel's id.
            collectionInfo.ChannelId = m_channelId;
            WebServiceClient client = WebServiceClient.Create();
            client.CreateCollectionCompleted += (sender, e) =>
            {
                // Mirrors account creation: a call error reports NotOk with the exception, a
                // status other than Ok reports that status alone, and Ok raises
                // CollectionCreationCompleted.
                Exception error = e.GetWCFClientResultException();
                if (error != null)
                {
                    CollectionCreationFailed?.Invoke(this, CreateCollectionOperationStatusEnum.NotOk, error);
                }
                else if (e.Result.OperationStatus != CreateCollectionOperationStatusEnum.Ok)
                {
                    CollectionCreationFailed?.Invoke(this, e.Result.OperationStatus, null);
                }
                else
                {
                    CollectionCreationCompleted?.Invoke(this, e.Result);
                }
            };
            client.CreateCollectionAsync(collectionInfo, m_sessionManager.SecurityToken);
        }

        /// <summary>
        /// The web service has no personal-access operation, so the request always fails.
        /// </summary>
        public void CreatePersonalAccess(CreatePersonalAccessRequest personalAccessInfo)
        {
            PersonalAccessCreationFailed?.Invoke(this, CreatePersonalAccessOperationStatusEnum.NotOk, new NotSupportedException("The web service offers no personal access creation"));
        }

        private void RetrieveChannelStatus()
        {
            // Set before the call starts, so a read of ChannelStatus made while the call runs does
            // not start another.
            m_isRetrievingStatus = true;
            WebServiceClient client = WebServiceClient.Create();
            client.GetChannelStatusCompleted += (sender, e) =>
            {
                // Cleared on failure too, so the next read of ChannelStatus tries again.
                m_isRetrievingStatus = false;
                Exception error = e.GetWCFClientResultException();
                if (error != null)
                {
                    ChannelStatusRetrieveFailed?.Invoke(this, error);
                    return;
                }
                // The status is stored before the notifications, so handlers that read
                // ChannelStatus see the new value rather than null and start no new request.
                m_channelStatus = e.Result;
                RaisePropertyChanged("ChannelStatus");
                ChannelStatusRetrieveCompleted?.Invoke(this, e.Result);
            };
            client.GetChannelStatusAsync(m_channelId, m_sessionManager.SecurityToken);
        }

        private ISessionManager m_sessionManager;
        private long m_channelId;
        private ChannelStatus m_channelStatus;
        private bool m_isRetrievingStatus;
    }
}
