using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// The media info decorator.
    /// </summary>
    public class RemoteMediaInfo : IMediaInfo
    {
        private IMediaManager m_mediaManager;
        private Uri m_mediaURL;

        /// <summary>
        /// Initializes a new instance of the <see cref="RemoteMediaInfo"/> class.
        /// </summary>
        /// <param name="mediaManager">
        /// the media manager.
        /// </param>
        /// <param name="mediaURL">
        /// the string.
        /// </param>
        internal RemoteMediaInfo(IMediaManager mediaManager, Uri mediaURL)
        {
            m_mediaManager = Common.Guard.ArgumentNull("mediaManager", mediaManager);
            m_mediaURL = Common.Guard.ArgumentNull("mediaURL", mediaURL);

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
            // The work runs on a separate task but Init blocks until it ends, so Init is
            // synchronous for the caller.
            var task = Task.Factory.StartNew(() =>
                {
                    // Unlike the local class, a file URL here need not be loopback.
                    if (m_mediaURL.IsFile)
                    {
                        // Handle local scheme
                        var fileInformation = new System.IO.FileInfo(m_mediaURL.LocalPath);

                        var isRelativeToMediaRootDirBasePath = m_mediaManager.IsRelativeToMediaRootDirBasePath(m_mediaURL.LocalPath);

                        if (isRelativeToMediaRootDirBasePath)
                        {
                            this.MediaPath = m_mediaManager.GetRelativePath(m_mediaURL.LocalPath);
                        }
                        else
                        {
                            this.MediaPath = m_mediaURL.LocalPath;
                        }

                        // Set to true without checking the disk; a missing file makes Length throw
                        // below, which the Wait catch swallows, leaving IsInfoRetrieved false.
                        this.FileExists = true;

                        this.IsPathRooted = System.IO.Path.IsPathRooted(this.MediaPath);

                        this.Filename = fileInformation.Name;

                        this.SizeInBytes = fileInformation.Length;

                        this.IsInfoRetrieved = true;
                    }
                    else
                    {
                        // A HEAD request fetches only the headers, so the size is learned without
                        // downloading the media.
                        var httpWebRequest = (HttpWebRequest)WebRequest.Create(m_mediaURL);
                        httpWebRequest.Method = "HEAD";

                        using (var response = httpWebRequest.GetResponse())
                        {
                            //If filesize is 0 then we'll cause an error when we try to upload, so it's more simple to parse
                            //it right away
                            long fileSize = 0;
                            // Without a parseable Content-Length nothing is set and
                            // IsInfoRetrieved stays false.
                            if (long.TryParse(response.Headers.Get("Content-Length"), out fileSize))
                            {
                                this.FileExists = true;
                                this.MediaPath = m_mediaURL.ToString();
                                this.SizeInBytes = fileSize;
                                this.IsPathRooted = true;
                                // Taken from the URL path, so the query string is dropped.
                                this.Filename = System.IO.Path.GetFileName(m_mediaURL.AbsolutePath);
                                this.IsInfoRetrieved = true;
                            }
                        }
                    }
                });

            try
            {
                // Any failure in the task, network or file, surfaces here as an AggregateException
                // and is ignored; callers must check IsInfoRetrieved.
                task.Wait();
            }
            catch (Exception)
            {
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
