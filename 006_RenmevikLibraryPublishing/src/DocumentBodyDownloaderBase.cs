/*
 * Downloads one document body from the collection web service and hands the serialized text to a
 * subclass. DoWorkInternal creates the client only when needed and attaches its completion handler
 * then. It resets the async response, starts GetDocumentFromCollectionAsync with the session's
 * security token and blocks in WaitAsyncCallResponse. The handler stores the result or sets Error,
 * and acknowledges the response in every branch so the wait returns. ProcessSerializedDocument
 * then receives the stored body, and Clear detaches the handler and drops the client.
 */
using System;
using System.ComponentModel;
using Renmevik.Common;
using Renmevik.Library.Publishing.Resources;
using Renmevik.Library.Base;
using Renmevik.Library.Common;
using Renmevik.Library.Web;
using Renmevik.Model.Session;
using Renmevik.Model.WebSession;
using Renmevik.Component.ReporterLib;

namespace Renmevik.Library.Publishing
{
	public abstract class DocumentBodyDownloaderBase : PublishingJobImp
	{
		private ISessionManager m_sessionManager;
		private DCPReference m_srcReference;
		private WebServiceClient m_cbsService;
		private string m_serializedDocumentBody;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="srcReference">Document to download from collection</param>
		/// <param name="sessionManager">Source session manager</param>
		public DocumentBodyDownloaderBase(DCPReference srcReference, ISessionManager sessionManager)
		{
			m_srcReference = srcReference;
			m_sessionManager = sessionManager;
			State = BackgroundWorkerState.Idle;
			Name = LibraryPublishingStrings.IDS_JOBNAME_BODYDOWNLOAD;
			Description = Name;
		}

		/// <summary>
		/// Progress has no intermediate values: it is 0 while Idle and 1 in every other state,
		/// since the work is a single service call.
		/// </summary>
		public override double Progress
		{
			get
			{
				if (State == BackgroundWorkerState.Idle)
					return 0.0;

				return 1.0;
			}
		}

		public override void Clear(bool nuke)
		{
			base.Clear(nuke);
			CloseService();
		}

		protected override void DoWorkInternal()
		{
			OpenService();
			// The reset comes before the call, so an acknowledgement from a fast completion is not
			// wiped out afterwards and the wait cannot miss it.
			ResetAsyncCallResponse();
			m_cbsService.GetDocumentFromCollectionAsync(m_srcReference.CollectionId, m_srcReference.MatchId, m_sessionManager.SecurityToken);
			WaitAsyncCallResponse(true);

			ProcessSerializedDocument(m_serializedDocumentBody);
		}

		public string SourceUrl
		{
			get
			{
				// The flag passed matches IsDevelopmentUrl.
				bool development = DefaultServer.IsDevelopmentUrl(m_sessionManager.Server);
				return new PermaLinkBuilder(development).BuildPermaLink(m_srcReference);
			}
		}

		/// <summary>
		/// An empty or null result without an exception also counts as a failure, so Error is set
		/// whenever no body was stored.
		/// </summary>
		private void OnGetDocumentFromCollectionCompleted(object sender, AsyncCompletedEventArgs<string> e)
		{
			Exception error = e.GetWCFClientResultException();
			if (error == null && !string.IsNullOrEmpty(e.Result))
			{
				m_serializedDocumentBody = e.Result;
				AcknowledgeAsyncCallResponse();
			}
			else if (error != null)
			{
				LogHelper.LogException(Logger, "DocumentBodyDownloader job has failed.", error, 0);
				Error = error;
				AcknowledgeAsyncCallResponse();
			}
			else if (string.IsNullOrEmpty(e.Result))
			{
				Exception exception = new Exception("DocumentBodyDownloader job has failed. Returned serialized document is empty or null");
				LogHelper.LogException(Logger, "DocumentBodyUploader job has failed.", exception, 0);
				Error = exception;
				AcknowledgeAsyncCallResponse();
			}
		}

		private void OpenService()
		{
			// The client is created and subscribed only once and later calls reuse it, so the
			// handler is never attached twice.
			if (m_cbsService == null)
			{
				m_cbsService = WebServiceClient.Create();
				m_cbsService.GetDocumentFromCollectionCompleted += new EventHandler<AsyncCompletedEventArgs<string>>(OnGetDocumentFromCollectionCompleted);
			}
		}

		private void CloseService()
		{
			if (m_cbsService != null)
			{
				// Detaching before dropping the client lets the next OpenService create a fresh
				// client with exactly one handler.
				m_cbsService.GetDocumentFromCollectionCompleted -= new EventHandler<AsyncCompletedEventArgs<string>>(OnGetDocumentFromCollectionCompleted);
				m_cbsService = null;
			}
		}

		#region Abstract

		protected abstract void ProcessSerializedDocument(string serializedDocument);

		#endregion
	}
}
