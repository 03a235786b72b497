using System;
using Renmevik.Library.Base;
using Renmevik.Publishing.BackgroundTransferService;
using Renmevik.Library.Publishing.Resources;
using Renmevik.Model.Session;
using Renmevik.Model.WebSession;
using Renmevik.Component.ReporterLib;
using System.ServiceModel;

namespace Renmevik.Library.Publishing
{
	/// <summary>
	/// Base class for document media uploaders. The actual upload procedure is delegated to a background upload manager.
	/// </summary>
	public abstract class DocumentMediaUploaderBase : BackgroundTransferJobContractor
	{
		/// <summary>
		/// Uploads a document's media inside an upload session that is opened before the jobs run
		/// and closed after all of them finish.
		/// </summary>
		protected Document m_targetDocument;
		protected IBackgroundUploadManager m_backgroundUploadManager;
		protected long m_targetCollectionId;
		protected ISessionManager m_sessionManager;
		protected IMediaManager m_mediaManager;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="document">Target document</param>
		/// <param name="mediaManager">MediaManager from local source session</param>
		/// <param name="collectionId">Target collection id</param>
		/// <param name="sessionManager">Target session</param>
		public DocumentMediaUploaderBase(Document document, IMediaManager mediaManager, long collectionId, ISessionManager sessionManager, IBackgroundUploadManager backgroundUploadManager)
			: base(backgroundUploadManager)
		{
			m_targetDocument = document;
			m_targetCollectionId = collectionId;
			m_mediaManager = mediaManager;
			m_backgroundUploadManager = backgroundUploadManager;
			m_sessionManager = sessionManager;
			State = Renmevik.Common.BackgroundWorkerState.Idle;
			Name = LibraryPublishingStrings.IDS_JOBNAME_MEDIAUPLOAD;
		}

		public override void Cancel()
		{
			LogInfo(string.Format("{0}: Cancel ({1})", GetType(), Id));

			if (m_workerThread == null || !m_workerThread.IsAlive)
			{
				State = Renmevik.Common.BackgroundWorkerState.Cancelled;
				Clear(true);
				return;
			}

			State = Renmevik.Common.BackgroundWorkerState.PendingCancel;

			if (CurrentJob != null && CurrentJob.IsAlive)
				CurrentJob.Cancel();
			else
			{
				// With no live job, the session is aborted so its background threads end. A single
				// attempt is made, and AbortTransferSession logs any failure instead of throwing.
				if (m_backgroundUploadManager.IsSessionOpened(m_transferJobSessionId))
				{
					// Try to abort session: this needed to guarantee background threads will be gone...
					// Retry is required to handle eventual failed websession status.
					RetryOnExceptionType(AbortTransferSession, null, null, 1);
				}
				m_cancelEvent.Set(); // signal cancel from worker
			}
		}

		/// <summary>
		/// Uploads medias and creates missing collections if any. Routine returns when job has been completed or cancelled.
		/// </summary>
		protected override void DoWorkInternal()
		{
			// Open session if it has not been done yet
			if (!m_backgroundUploadManager.IsSessionOpened(m_transferJobSessionId))
			{
				// Opening is tried up to 3 times when the failure is a network exception.
				RetryOnExceptionType(OpenTransferSession, IsNetworkException, IsNetworkException, 3);
				CheckUserRequest();
			}

			QueueTransferJobs();

			CheckUserRequest();

			// Loop until jobs are over or cancel requests comes
			while (StartNextJob())
			{
				// Wait until job is done, error or cancelled
				WaitAsyncCallResponse(true);

				CheckUserRequest();	// see if cancel requested
			}

			// Close session after job has been executed, when all media are done.
			if (m_backgroundUploadManager.IsSessionOpened(m_transferJobSessionId))
			{
				RetryOnExceptionType(CloseTransferSession, IsNetworkException, IsNetworkException, 3);
				CheckUserRequest();
			}

			// Remapping comes after the close, so links change only once the session has been
			// closed.
			RemapMediaPaths();
			CheckUserRequest();
		}

		#region Internal

		protected virtual void OpenTransferSession()
		{
            m_backgroundUploadManager.OpenSession(m_transferJobSessionId, m_targetDocument.Uuid, m_targetCollectionId, m_sessionManager.SecurityToken);
		}

        [Obsolete]
		private void OnSessionOpened(object sender, Guid sessionId, Exception error)
		{
			m_backgroundUploadManager.SessionOpened -= new SessionEventHandler(OnSessionOpened);
			if (error != null)
				Error = error;

			AcknowledgeAsyncCallResponse();
		}

		protected void CloseTransferSession()
		{
			m_backgroundUploadManager.CloseSession(m_transferJobSessionId);
		}

        [Obsolete]
		private void OnSessionClosed(object sender, Guid sessionId, Exception error)
		{
			m_backgroundUploadManager.SessionClosed -= new SessionEventHandler(OnSessionClosed);
			if (error != null)
				Error = error;

			AcknowledgeAsyncCallResponse();
		}

		protected void AbortTransferSession()
		{
			try
			{
				m_backgroundUploadManager.AbortSession(m_transferJobSessionId);
			}
			catch (Exception e)
			{
				// Errors are logged and swallowed so that Cancel goes on to signal the worker.
				LogError("Failed abort of transfer upload session", e);
			}
		}

        [Obsolete]
		private void OnSessionAborted(object sender, Guid sessionId, Exception error)
		{
			m_backgroundUploadManager.SessionAborted -= new SessionEventHandler(OnSessionAborted);
			Cancel();
		}

		protected void EnsureThreadUICulture()
		{
		}

		#endregion
	}
}
