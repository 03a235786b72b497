/*
 * Two abstract document visitors share one background transfer session, identified by a session
 * id, and a media manager that turns relative media paths into absolute ones. The upload visitor
 * creates one transfer job per media file, using the local path as the job source and a web-safe
 * file name as its target. It can check whether a path is already scheduled and whether a path is
 * local or http. The remap visitor runs once those jobs exist. It finds each job by its exact
 * source path and replaces the reference with the job's URL-encoded target. It also reads the
 * remote root folder from the credentials of the first job.
 */
using Renmevik.Library.Base;
using Renmevik.Model.Session;
using Renmevik.Publishing.BackgroundTransferService;
using System;
using System.Collections.Generic;
using System.IO;

namespace Renmevik.Library.Publishing
{
    /// <summary>
    /// Subclasses implement the Visit methods and call the protected helpers to queue uploads; all
    /// three fields are set once in the constructor.
    /// </summary>
    public abstract class MediaUploadVisitorBase : ILocalVisitor
    {

        public abstract void VisitAudioComment(AudioComment comment);
        public abstract void VisitDocument(Document document);
        public abstract void VisitDrawing(Drawing drawing);
        public abstract void VisitFileDescriptionItem(FileDescriptionItem fileDescItem);
        public abstract void VisitMedia(Media media);
        public abstract void VisitScene(Scene scene);
        public abstract void VisitSegment(Segment segment);
        public abstract void VisitDeviceTrackProperty(DeviceTrackProperty dtp);
        public abstract void VisitGraphicDataOverlay(GraphicDataOverlay go);

        protected IBackgroundTransferManager m_transferManager;
        protected Guid m_sessionId;
        protected IMediaManager m_mediaManager;

        public MediaUploadVisitorBase(IBackgroundTransferManager transferManager, IMediaManager mediaManager, Guid sessionId)
        {
            m_transferManager = transferManager;
            m_sessionId = sessionId;
            m_mediaManager = mediaManager;
        }

        public Renmevik.Component.ReporterLib.IComponentLogger Logger
        {
            get;
            set;
        }

        /// <summary>
        /// Creates the job in the session first, then resolves a relative URI through the media
        /// manager and assigns the local path with a web-safe target name; for a relative "clips/a
        /// b.mp4", the resolved path's file name "a b.mp4" is what GetSafeNameForWeb receives.
        /// </summary>
        protected virtual IBackgroundTransferJob CreateJobFor(Uri source)
        {
            IBackgroundTransferJob job = m_transferManager.CreateJobInSession(m_sessionId);
            if (source.IsAbsoluteUri == false)
            {
                source = m_mediaManager.GetAbsoluteUri(source);
            }

            string safeName = Path.GetFileName(source.LocalPath);
            safeName = BackgroundUploadManager.GetSafeNameForWeb(safeName);
            job.Assign(source.LocalPath, safeName);
            return job;
        }
      

        /// <summary>
        /// An unrooted path is made full through the media manager, then wrapped in a Uri and
        /// handed to the Uri overload; new Uri throws UriFormatException if the resolved string
        /// does not parse as an absolute URI.
        /// </summary>
        protected virtual IBackgroundTransferJob CreateJobFor(string source)
        {
            if (Path.IsPathRooted(source) == false)
            {
                source = m_mediaManager.GetFullPath(source);
            }

            Uri sourceURI = new Uri(source);
            return CreateJobFor(sourceURI);
        }

        #region helper defaults
        /// <summary>
        /// Derives the media folder from the document repository path: a base ending in
        /// Library/Documents, such as ".../Repo/Library/Documents", becomes ".../Repo/Media"; any
        /// other ending throws NotSupportedException.
        /// </summary>
        protected string ComputeMediaRootDir()
        {
            string rootBaseMediaDir = m_mediaManager.MediaRootDirBasePath;
            // Path.Combine joins the two names with the platform's separator, so the expected
            // suffix is "Library\Documents" on Windows.
            bool bMediaRootDir = rootBaseMediaDir.EndsWith(Path.Combine("Library", "Documents"));
            if (!bMediaRootDir)
                throw new NotSupportedException("Library repository MediaRootDirBasePath should be treminated by Library/Documents");

            // String.Replace swaps every occurrence of the pair, not only the trailing one.
            rootBaseMediaDir = rootBaseMediaDir.Replace(Path.Combine("Library", "Documents"), "Media");
            return rootBaseMediaDir;
        }

        /// <summary>
        /// Queries the session's jobs again on every call and compares sources with ordinal,
        /// case-sensitive string equality, so the same file written with different case or
        /// separators counts as not scheduled.
        /// </summary>
        protected virtual bool IsJobScheduledFor(string source)
        {
            //only check if the source path is the same - not the target
            if (Path.IsPathRooted(source) == false)
            {
                source = m_mediaManager.GetFullPath(source);
            }


            IJobSession jobSession = m_transferManager.GetJobsInSession(m_sessionId);
            foreach (IBackgroundTransferJob job in jobSession)
            {
                if (job.Source == source)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Resolves a relative URI, then compares its LocalPath through the string overload.
        /// </summary>
        protected virtual bool IsJobScheduledFor(Uri source)
        {
            if (source.IsAbsoluteUri == false)
            {
                source = m_mediaManager.GetAbsoluteUri(source);
            }

            return IsJobScheduledFor(source.LocalPath);

        }

        /// <summary>
        /// A path counts as remote only if it starts with lower-case "http:" or "https:"; a
        /// relative path is first made full through the media manager, so it is local unless that
        /// call returns an http path.
        /// </summary>
        protected bool IsPathLocal(string path)
        {
            if (Path.IsPathRooted(path) == false && !path.StartsWith("http:") && !path.StartsWith("https:"))
            {
                path = m_mediaManager.GetFullPath(path);
            }

            bool remote = path.StartsWith("http:") || path.StartsWith("https:");
            return !remote;
        }

        protected bool IsPathLocal(Uri uri)
        {
            if (uri.IsAbsoluteUri == false)
            {
                uri = m_mediaManager.GetAbsoluteUri(uri);
            }

            return IsPathLocal(uri.OriginalString);
        }

        #endregion
    }

    /// <summary>
    /// Base for visitors that rewrite media references to their uploaded locations once the
    /// session's upload jobs have been created.
    /// </summary>
    public abstract class UploadRemapVisitorBase : ILocalVisitor
    {
        public abstract void VisitAudioComment(AudioComment comment);
        public abstract void VisitDocument(Document document);
        public abstract void VisitDrawing(Drawing drawing);
        public abstract void VisitFileDescriptionItem(FileDescriptionItem fileDescItem);
        public abstract void VisitMedia(Media media);
        public abstract void VisitScene(Scene scene);
        public abstract void VisitSegment(Segment segment);
        public abstract void VisitDeviceTrackProperty(DeviceTrackProperty dtp);
        public abstract void VisitGraphicDataOverlay(GraphicDataOverlay go);

        protected IBackgroundTransferManager m_transferManager;
        protected Guid m_sessionId;
        /// <summary>
        /// Fetched on first use by RemapRootDir or FindJobWithSource and then reused;
        /// GetJobsInSession fetches it again.
        /// </summary>
        protected IJobSession m_jobSession;
        protected IMediaManager m_mediaManager;

        public UploadRemapVisitorBase(IBackgroundTransferManager transferManager, IMediaManager mediaManager, Guid sessionId)
        {
            m_transferManager = transferManager;
            m_sessionId = sessionId;
            m_mediaManager = mediaManager;
        }

        public Renmevik.Component.ReporterLib.IComponentLogger Logger
        {
            get;
            set;
        }

        protected void GetJobsInSession()
        {
            m_jobSession = m_transferManager.GetJobsInSession(m_sessionId);
        }

        /// <summary>
        /// Uses only the first job's credentials as the source of the remote root folder, so every
        /// job in the session is expected to share one root; it throws if the session is empty or
        /// that job has no credentials.
        /// </summary>
        protected string RemapRootDir()
        {
            if (m_jobSession == null)
            {
                GetJobsInSession();
            }

            if (m_jobSession.Count == 0)
            {
                throw Renmevik.Component.ReporterLib.ExceptionFactory.CreateException("No job in session");
            }

            // Expects the job session object to also be an IList of jobs.
            IBackgroundTransferJob job = (m_jobSession as IList<IBackgroundTransferJob>)[0];

            IBackgroundTransferCredentials creds = job.Credentials;
            if (creds == null)
            {
                throw Renmevik.Component.ReporterLib.ExceptionFactory.CreateException("No credentials");
            }

            return creds.ValidatedRootFolder;
        }

        #region test mapping

        /// <summary>
        /// On null it returns false with a null target; if no job matches it returns false with the
        /// original, possibly relative, URI; on a match it returns the encoded target as a relative
        /// Uri, and if TryCreate fails the target becomes null.
        /// </summary>
        protected bool Remap(Uri source, out Uri targetUri)
        {
            targetUri = source;
            if (source == null)
                return false;

            if (source.IsAbsoluteUri == false)
            {
                source = m_mediaManager.GetAbsoluteUri(source);
            }

            string targetString;
            if (Remap(source.LocalPath, out targetString) == false)
                return false;


            return Uri.TryCreate(targetString, UriKind.Relative, out targetUri);
        }

        /// <summary>
        /// The target starts as the source, so a caller that ignores the false result keeps the old
        /// path; on a match, a job target of "media/my clip.mp4" becomes "media/my%20clip.mp4".
        /// </summary>
        protected bool Remap(string source, out string target)
        {
            target = source;
            if (String.IsNullOrEmpty(source))
                return false;

            if (Path.IsPathRooted(source) == false)
            {
                source = m_mediaManager.GetFullPath(source);
            }

            IBackgroundTransferJob job = FindJobWithSource(source);
            if (job == null)
                return false;

            target = UrlPathEncode(job.Target);

            return true;
        }

        /// <summary>
        /// Returns the first job whose Source equals the path exactly (ordinal, case-sensitive), or
        /// null when none does.
        /// </summary>
        protected IBackgroundTransferJob FindJobWithSource(string source)
        {
            if (m_jobSession == null)
            {
                GetJobsInSession();
            }

            IBackgroundTransferJob result = null;
            foreach (IBackgroundTransferJob job in m_jobSession)
            {
                if (job.Source == source)
                {
                    result = job;
                    break;
                }
            }
            return result;
        }

        private static string UrlPathEncode(string path)
        {
            return System.Web.HttpUtility.UrlPathEncode(path);
        }

        #endregion
    }
}
