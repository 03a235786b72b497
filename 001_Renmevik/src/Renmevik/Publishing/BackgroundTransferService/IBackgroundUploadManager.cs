/*
 * Declares an upload manager that adds sessions to the base transfer manager. Sessions are opened,
 * aborted or closed by identifier, each with a blocking and an Async form, and their lifecycle is
 * reported through three events.
 */
namespace Renmevik.Publishing.BackgroundTransferService
{
    using System;

    /// <summary>
    /// Shared by all three session events: the affected session identifier plus an Exception
    /// argument for reporting a failure.
    /// </summary>
    public delegate void SessionEventHandler(object sender, Guid sessionId, Exception error);

    public interface IBackgroundUploadManager : IBackgroundTransferManager
    {
        #region Events
        event SessionEventHandler SessionClosed;
        event SessionEventHandler SessionOpened;
        event SessionEventHandler SessionAborted;

        #endregion

        #region Methods
        void OpenSessionAsync(Guid sessionIdentifier, Guid documentId, long collectionId, string securityToken);
        /// <summary>
        /// The overload with remoteRootFolder takes the remote root folder explicitly; the other
        /// overload has no such parameter.
        /// </summary>
        void OpenSessionAsync(Guid sessionIdentifier, Guid documentId, long collectionId, string securityToken, string remoteRootFolder);

        void OpenSession(Guid sessionIdentifier, Guid documentId, long collectionId, string securityToken);
        void OpenSession(Guid sessionIdentifier, Guid documentId, long collectionId, string securityToken, string remoteRootFolder);
        void OpenSessionForContentPool(Guid sessionIdentifier, Guid documentId, long channelId, string securityToken);

        void AbortSessionAsync(Guid sessionIdentifier);
        void AbortSession(Guid sessionIdentifier);

        void CloseSessionAsync(Guid sessionIdentifier);
        void CloseSession(Guid sessionIdentifier);

        bool IsSessionOpened(Guid sessionIdentifier);
        #endregion

    }
}
