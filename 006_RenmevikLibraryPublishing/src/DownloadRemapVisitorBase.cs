using Renmevik.Library.Base;
using Renmevik.Publishing.BackgroundTransferService;
using System;
using System.IO;
using Renmevik.Model.Session;
using Renmevik.Component.ReporterLib;

namespace Renmevik.Library.Publishing
{
	/// <summary>
	/// Base abstract class for download remap visitors.
	/// Retrieve download job associated with media url from database.
	/// </summary>
	public abstract class DownloadRemapVisitorBase : ILocalVisitor
	{
		private IBackgroundDownloadManager m_downloadManager;
		private Guid m_sessionId;
		/// <summary>
		/// Loaded lazily on the first lookup and then reused, so jobs added to the session
		/// afterwards are not seen.
		/// </summary>
		private IJobSession m_jobSession;
		private IMediaManager m_mediaManager;

		public abstract void VisitAudioComment(AudioComment comment);
		public abstract void VisitDocument(Document document);
		public abstract void VisitDrawing(Drawing drawing);
		public abstract void VisitFileDescriptionItem(FileDescriptionItem fileDescItem);
		public abstract void VisitMedia(Media media);
		public abstract void VisitScene(Scene scene);
		public abstract void VisitSegment(Segment segment);
		public abstract void VisitDeviceTrackProperty(DeviceTrackProperty dtp);
		public abstract void VisitGraphicDataOverlay(GraphicDataOverlay go);

		public DownloadRemapVisitorBase(IBackgroundDownloadManager downloadManager, IMediaManager mediaManager, Guid sessionId)
		{
			m_downloadManager = downloadManager;
			m_sessionId = sessionId;
			m_mediaManager = mediaManager;
		}

		/// <summary>
		/// Logger
		/// </summary>
		public IComponentLogger Logger { get; set; }

		/// <summary>
		/// Absolute path to the directory the sources were downloaded from, as given to the download visitor.
		/// </summary>
		protected string MediaRootDir { get; set; }

		/// <summary>
		/// Store transfer jobs in current session.
		/// </summary>
		protected void GetJobsInSession()
		{
			m_jobSession = m_downloadManager.GetJobsInSession(m_sessionId);
		}

		/// <summary>
		/// Remap given uri to local paths.
		/// </summary>
		/// <param name="source"></param>
		/// <param name="targetUri"></param>
		/// <returns></returns>
		protected bool Remap(Uri source, out Uri targetUri)
		{
			targetUri = null;
			if (source == null)
				return false;

			string remappedPath;
			// A relative source is resolved against MediaRootDir as the download visitor did, and
			// its OriginalString matches the Source stored when the job was created.
			if (!source.IsAbsoluteUri && MediaRootDir != null)
				source = new Uri(new Uri(MediaRootDir.EndsWith("/") ? MediaRootDir : MediaRootDir + "/"), source);
			if(!Remap(source.OriginalString, out remappedPath))
				return false;

			if (string.IsNullOrEmpty(remappedPath)) // Don't remap nothing so we don't loss the link
				return true;
		
			// Relative and absolute results are both accepted; absolute ones are handled below.
			if (!Uri.TryCreate(remappedPath, UriKind.RelativeOrAbsolute, out targetUri))
				return false;

			// Setting media paths with absolute path won't get valid relative paths
			// This fixes the problem in most cases (for cases where absolute path did not reside in the local mediamanager root)
			if (targetUri.IsAbsoluteUri)
				targetUri = m_mediaManager.GetRelativeUri(targetUri);

			return true;
		}

		/// <summary>
		/// Remap given path to local path.
		/// </summary>
		/// <param name="source">Initial path/uri.</param>
		/// <param name="target">After remap path/uri.</param>
		/// <returns>Operation successful.</returns>
		protected bool Remap(string source, out string target)
		{
			target = null;
			if (string.IsNullOrEmpty(source))
				return false;

			IBackgroundTransferJob job = FindJobWithSource(source);
			if (job == null)
				return false;

			target = job.Target;

			// Absolute targets are turned into paths relative to the media manager, so documents
			// store relative links.
			if (Path.IsPathRooted(target))
				target = m_mediaManager.GetRelativePath(target);
			return true;
		}

		/// <summary>
		/// Find a transfer job with specific source url.
		/// </summary>
		/// <param name="source">Value to search.</param>
		/// <returns>Job with given source or null if not found.</returns>
		protected IBackgroundTransferJob FindJobWithSource(string source)
		{
			if (m_jobSession == null)
				GetJobsInSession();

			foreach (IBackgroundTransferJob transferJob in m_jobSession)
			{
				if (transferJob.Source == source)
					return transferJob;
			}

			return null;
		}
	}
}
