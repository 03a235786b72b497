using System;
using System.IO;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// The media info decorator.
    /// </summary>
    public class LocalMediaInfo : IMediaInfo
    {
        private IMediaManager m_mediaManager;
        private Uri m_mediaURL;

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalMediaInfo"/> class.
        /// </summary>
        /// <param name="mediaManager">
        /// the media manager.
        /// </param>
        /// <param name="mediaURL">
        /// the string.
        /// </param>
        internal LocalMediaInfo(IMediaManager mediaManager, Uri mediaURL)
        {
            m_mediaManager = Common.Guard.ArgumentNull("mediaManager", mediaManager);
            m_mediaURL = Common.Guard.ArgumentNull("mediaURL", mediaURL);

            // -1 marks that no track is chosen yet; callers set TrackIndex and SynchOffset after
            // construction.
            this.TrackIndex = -1;
            this.SynchOffset = 0;
        }

        /// <summary>
        /// retrieves information on the file path.
        /// </summary>
        /// <param name="context">
        /// the optional context or <see langword="null" />.
        /// </param>
        public void Init(object context = null)
        {
            // Only local file URLs are read; for any other URL Init leaves every property at its
            // default and IsInfoRetrieved false.
            if (m_mediaURL.IsLoopback && m_mediaURL.IsFile)
            {
                this.MediaPath = m_mediaURL.LocalPath;

                // FileInfo is built from the absolute path before MediaPath may be shortened to a
                // relative one below.
                var fileInformation = new FileInfo(this.MediaPath);

                var isRelativeToMediaRootDirBasePath = m_mediaManager.IsRelativeToMediaRootDirBasePath(this.MediaPath);

                if (isRelativeToMediaRootDirBasePath)
                {
                    this.MediaPath = m_mediaManager.GetRelativePath(this.MediaPath);
                }

                // Checked after the relative conversion, so it is false when the file sits under
                // the media root.
                this.IsPathRooted = System.IO.Path.IsPathRooted(this.MediaPath);

                this.Filename = fileInformation.Name;

                this.FileExists = fileInformation.Exists;

                // -1 marks a missing file, since FileInfo.Length would throw for it.
                this.SizeInBytes = this.FileExists ? fileInformation.Length : -1;

                this.IsInfoRetrieved = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether IsInfoRetrieved.
        /// </summary>
        public bool IsInfoRetrieved { get; private set; }

        /// <summary>
        /// Gets a value indicating whether FileExists.
        /// </summary>
        public bool FileExists { get; private set; }

        /// <summary>
        /// Gets a value indicating whether IsPathRooted.
        /// </summary>
        public bool IsPathRooted { get; private set; }

        /// <summary>
        /// Gets the SizeInBytes.
        /// </summary>
        public long SizeInBytes { get; private set; }

        /// <summary>
        /// Gets the MediaPath.
        /// </summary>
        public string MediaPath { get; private set; }

        /// <summary>
        /// Gets the Filename.
        /// </summary>
        public string Filename { get; private set; }

        /// <summary>
        /// Gets or sets the TrackIndex.
        /// </summary>
        public int TrackIndex { get; set; }

        /// <summary>
        /// Gets or sets SynchOffset.
        /// </summary>
        public long SynchOffset { get; set; }
    }
}
