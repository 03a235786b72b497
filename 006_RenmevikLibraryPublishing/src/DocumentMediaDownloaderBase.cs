using Renmevik.Library.Base;
using Renmevik.Publishing.BackgroundTransferService;
using Renmevik.Library.Publishing.Resources;
using System.IO;
using Renmevik.Model.Session;

namespace Renmevik.Library.Publishing
{
	/// <summary>
	/// Downloads a document's media through the shared BackgroundDownloadManager instance under
	/// this job's own transfer session.
	/// </summary>
	public abstract class DocumentMediaDownloaderBase : BackgroundTransferJobContractor
	{
		protected IBackgroundDownloadManager m_backgroundDownloadManager;
		protected Document m_document;
		protected IMediaManager m_mediaManager;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="document">Target document</param>
		/// <param name="mediaManager">MediaManager from source session</param>
		public DocumentMediaDownloaderBase(Document document, IMediaManager mediaManager)
			: base(BackgroundDownloadManager.Instance)
		{
			m_document = document;
			m_mediaManager = mediaManager;
			m_backgroundDownloadManager = BackgroundDownloadManager.Instance;
			State = Renmevik.Common.BackgroundWorkerState.Idle;
			Name = LibraryPublishingStrings.IDS_JOBNAME_MEDIADOWNLOAD;
		}

		/// <summary>
		/// Destination directory for downloaded media, i.e. where the medias will be stored on system
		/// </summary>
		public string DestinationFolder { get; set; }

		/// <summary>
		/// Clears worker resources
		/// </summary>
		/// <param name="nuke">Hard clear to be set to true when worker object is removed from list.</param>
		public override void Clear(bool nuke)
		{
			// Downloaded files are kept only when this job ends a chain and the clear is not a
			// hard one. Otherwise they are deleted with the jobs, so before the base removes them.
			if(!IsEndOfChain || nuke)
				ClearFiles();
			base.Clear(nuke);
		}

		protected override void ConcludeWork()
		{
			// The base Clear is used so that neither files nor transfer jobs are removed on
			// completion.
			base.Clear(false);
			State = Renmevik.Common.BackgroundWorkerState.Completed;
			NotifyBackgroundWorkCompleted();
		}

		/// <summary>
		/// Removes locally downloaded media
		/// </summary>
		protected virtual void ClearFiles()
		{
			var transferJobs = m_backgroundTransferManager.GetJobsInSession(m_transferJobSessionId);
			foreach (IBackgroundTransferJob transferJob in transferJobs)
			{
				// Targets that were never written are skipped.
				if (File.Exists(transferJob.Target))
				{
					LogInfo(string.Format("DocumentMediaDownloader: deleting downloaded file {0}", transferJob.Target));
					File.Delete(transferJob.Target);
				}
			}
		}
	}
}
