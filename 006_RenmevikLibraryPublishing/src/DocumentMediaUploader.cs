using Renmevik.Library.Base;
using Renmevik.Model.Session;
using Renmevik.Publishing.BackgroundTransferService;

namespace Renmevik.Library.Publishing
{
	/// <summary>
	/// Uploads the local media of a document to the storage of its target collection, then points
	/// the document at the uploaded files.
	/// </summary>
	public class DocumentMediaUploader : DocumentMediaUploaderBase
	{
		public DocumentMediaUploader(Document document, IMediaManager mediaManager, long collectionId, ISessionManager sessionManager, IBackgroundUploadManager backgroundUploadManager)
			: base(document, mediaManager, collectionId, sessionManager, backgroundUploadManager)
		{
		}

		protected override void QueueTransferJobs()
		{
			EnsureThreadUICulture();

			m_targetDocument.Accept(new DocumentMediaUploadVisitor(m_backgroundUploadManager, m_mediaManager, m_transferJobSessionId) { Logger = Logger });
			RegisterToJobsInSession(m_transferJobSessionId);
		}

		protected override void RemapMediaPaths()
		{
			// A document without local media has nothing uploaded to point at.
			if (m_backgroundUploadManager.GetJobsInSession(m_transferJobSessionId).Count == 0)
				return;

			m_targetDocument.Accept(new DocumentUploadRemapVisitor(m_backgroundUploadManager, m_mediaManager, m_transferJobSessionId) { Logger = Logger });
		}
	}
}
