using Renmevik.Library.Base;
using Renmevik.Publishing.BackgroundTransferService;
using System;
using System.IO;
using Renmevik.Model.Session;
using Renmevik.Component.ReporterLib;

namespace Renmevik.Library.Publishing
{
	/// <summary>
	/// Visitor which loops through media URLs and registered download tasks.
	/// </summary>
	public abstract class MediaDownloadVisitorBase : ILocalVisitor
	{
		/// <summary>
		/// Every job this visitor creates or looks up is filed under m_sessionId in the download
		/// manager.
		/// </summary>
		private IBackgroundDownloadManager m_downloadManager;
		private Guid m_sessionId;
		private IMediaManager m_localMediaManager;

		public abstract void VisitAudioComment(AudioComment comment);
		public abstract void VisitDocument(Document document);
		public abstract void VisitDrawing(Drawing drawing);
		public abstract void VisitFileDescriptionItem(FileDescriptionItem fileDescItem);
		public abstract void VisitMedia(Media media);
		public abstract void VisitScene(Scene scene);
		public abstract void VisitSegment(Segment segment);
		public abstract void VisitDeviceTrackProperty(DeviceTrackProperty dtp);
		public abstract void VisitGraphicDataOverlay(GraphicDataOverlay go);

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="downloadManager">Source download manager</param>
		/// <param name="sessionId">Session id in which this download job is registered</param>
		/// <param name="mediaManager">Target medias manager</param>
		public MediaDownloadVisitorBase(IBackgroundDownloadManager downloadManager, IMediaManager mediaManager, Guid sessionId)
		{
			m_downloadManager = downloadManager;
			m_sessionId=sessionId;
			m_localMediaManager = mediaManager;
			// Defaults to every referer, so all media qualify until a caller narrows MediaSet.
			MediaSet = MediaReferer.All;

		}

		/// <summary>
		/// Flags set to specify which media should be downloaded
		/// </summary>
		public MediaReferer MediaSet { get; set; }

		/// <summary>
		/// Logger
		/// </summary>
		public IComponentLogger Logger { get; set; }

		/// <summary>
		/// Destination directory where media will be placed.
		/// </summary>
		public string DestinationFolder { get; set; }

		/// <summary>
		/// Absolute path to directory in which sources media files will be downloaded
		/// </summary>
		protected string MediaRootDir { get; set; }

		/// <summary>
		/// Returns false when the URL's extension contains any unsupported extension, compared
		/// without case. A URL with no extension, or a null extension list, counts as supported.
		/// </summary>
		protected bool IsMediaTypeSupported(string url)
		{
			var ignoredExtensions = m_localMediaManager.UnsupportedExtensions;
			var fileExtension = Path.GetExtension(url);
			if (ignoredExtensions != null && fileExtension != null)
			{
				foreach (var ignoredExtension in ignoredExtensions)
				{
					// This is a substring test, so an unsupported entry "mp" would also reject
					// ".mp4".
					if (fileExtension.ToLower().Contains(ignoredExtension.ToLower()))
						return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Creates a new transfer job for a given URL.
		/// Target URL, i.e. where to download media on local system, is computed from source URL.
		/// </summary>
		/// <param name="source">URL from which to download media</param>
		/// <returns>The created job, or null if the source scheme is not supported.</returns>
		protected virtual IBackgroundTransferJob CreateJobFor(Uri source)
		{
			// A relative source is resolved against MediaRootDir first, because a relative Uri
			// has neither a local path nor a Scheme.
			source = ToAbsolutePath(source);

			// Since the destination uri is computed, there is no possibility of scheme error
			string fileName = Path.GetFileName(source.LocalPath);
			// Only the file name of the source is kept.
			fileName = m_localMediaManager.GetSafeFileName(fileName);
			string encodedLocalPath = Path.Combine(DestinationFolder, fileName);

			 // MediaManager does not automatically converts destinations uri to absolute path, so we do it here
			if (!Path.IsPathRooted(encodedLocalPath))
				encodedLocalPath = m_localMediaManager.GetFullPath(encodedLocalPath);

			// Check if schemes are supported by factory
			if (!m_downloadManager.SupportsScheme(source.Scheme))
				return null;

			// A name that another source's job in this session already targets gets a number
			// ("clip_2.mp4"), so one download doesn't overwrite the other.
			string firstLocalPath = encodedLocalPath;
			for (int i = 2; IsTargetTaken(encodedLocalPath, source.OriginalString); ++i)
				encodedLocalPath = Path.Combine(Path.GetDirectoryName(firstLocalPath), Path.GetFileNameWithoutExtension(firstLocalPath) + "_" + i + Path.GetExtension(firstLocalPath));

			// Create job
			IBackgroundTransferJob job = m_downloadManager.CreateJobInSession(m_sessionId);
			// The job records OriginalString of the resolved source. Lookups by Source must use
			// that same form to match.
			job.Assign(source.OriginalString, encodedLocalPath);
			return job;
		}

		/// <summary>
		/// Same as CreateJobFor(Uri source).
		/// </summary>
		/// <param name="source"></param>
		/// <returns></returns>
		protected virtual IBackgroundTransferJob CreateJobFor(string source)
		{
			// RelativeOrAbsolute lets plain relative paths through instead of throwing, so
			// ToAbsolutePath can resolve them.
			Uri uri = new Uri(source, UriKind.RelativeOrAbsolute);
			return CreateJobFor(uri);
		}

		/// <summary>
		/// Check if a job must be created for source url
		/// </summary>
		/// <param name="source">Value to test</param>
		/// <param name="referer">Origin of media url in session. Used to test referer against <see cref="MediaSet"/>.</param>
		/// <returns>A value of true if the job needs to be created</returns>
		protected virtual bool ShouldCreateJobFor(string source, MediaReferer referer)
		{
			// All three must hold: the referer overlaps MediaSet, the source is non-empty, and no
			// job with this exact source string exists. This is what stops duplicate jobs.
			return ((MediaSet & referer) != MediaReferer.None) &&
					!string.IsNullOrEmpty(source) &&
					!IsJobScheduledFor(source);
		}

		/// <summary>
		/// Check if a job must be created for source url
		/// </summary>
		/// <param name="source">Value to test</param>
		/// <param name="referer">Origin of media url in session. Used to test referer against <see cref="MediaSet"/>.</param>
		/// <returns>A value of true if the job needs to be created</returns>
		protected virtual bool ShouldCreateJobFor(Uri source, MediaReferer referer)
		{
			if (source == null)
				return false;

			// Same form as CreateJobFor stores: the resolved source's OriginalString.
			return ShouldCreateJobFor(ToAbsolutePath(source).OriginalString, referer);
		}

		/// <summary>
		/// Check if a job with given source already exists in download context.
		/// </summary>
		/// <param name="source">Value to test</param>
		/// <returns>A value if iff job already exists.</returns>
		protected virtual bool IsJobScheduledFor(string source)
		{
			var jobSession = m_downloadManager.GetJobsInSession(m_sessionId);

			foreach (IBackgroundTransferJob job in jobSession)
			{
				// Exact, case-sensitive string comparison.
				if (job.Source == source)
					return true;
			}

			return false;
		}

		/// <summary>
		/// Check if a job of another source already downloads to the given target.
		/// </summary>
		private bool IsTargetTaken(string target, string source)
		{
			foreach (IBackgroundTransferJob job in m_downloadManager.GetJobsInSession(m_sessionId))
			{
				if (job.Target == target && job.Source != source)
					return true;
			}

			return false;
		}

		/// <summary>
		/// Check if a job with given source already exists in download context.
		/// </summary>
		/// <param name="source">Value to test</param>
		/// <returns>A value if iff job already exists.</returns>
		protected virtual bool IsJobScheduledFor(Uri source)
		{
			return IsJobScheduledFor(ToAbsolutePath(source).OriginalString);
		}

		/// <summary>
		/// Convert a relative path to an absolute one using <see cref="MediaRootDir"/> as root directory.
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		protected string ToAbsolutePath(string path)
		{
			if (string.IsNullOrEmpty(path) || Path.IsPathRooted(path))
				return path;

			// MediaRootDir must be set before a relative path is passed in.
			return Path.Combine(MediaRootDir, path);
		}

        /// <summary>
        /// Convert a relative path to an absolute one using <see cref="MediaRootDir"/> as root directory.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        protected Uri ToAbsolutePath(Uri path)
        {
            if (path == null || path.IsAbsoluteUri)
                return path;

            // MediaRootDir must be an absolute path here, or the Uri constructor throws. It is a
            // folder, so it ends with a separator when resolved; else its last name would be dropped.
            return new Uri(new Uri(MediaRootDir.EndsWith("/") ? MediaRootDir : MediaRootDir + "/"), path);
        }
	}
}
