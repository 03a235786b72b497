/*
 * Describes media held in memory under a URL rather than in a file. The constructor stores the URL
 * after Common.Guard.ArgumentNull checks it, and sets the track index to -1 and the sync offset to
 * 0. The other properties keep their defaults until Init fills them. Init ignores its context
 * argument.
 */
using System;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Media info of a "buffer:" URL, a capture held in memory: no file backs it and its size is
    /// not known (-1).
    /// </summary>
    public class BufferMediaInfo : IMediaInfo
    {
        private Uri m_mediaURL;

        public BufferMediaInfo(Uri mediaURL)
        {
            m_mediaURL = Common.Guard.ArgumentNull("mediaURL", mediaURL);

            this.TrackIndex = -1;
            this.SynchOffset = 0;
        }

        public void Init(object context = null)
        {
            this.MediaPath = m_mediaURL.OriginalString;
            // AbsolutePath is the path part of the URL, so a query string never ends up in
            // Filename.
            this.Filename = System.IO.Path.GetFileName(m_mediaURL.AbsolutePath);
            this.FileExists = false;
            this.SizeInBytes = -1;
            this.IsPathRooted = true;
            this.IsInfoRetrieved = true;
        }

        public bool IsInfoRetrieved { get; private set; }

        public bool FileExists { get; private set; }

        public bool IsPathRooted { get; private set; }

        public long SizeInBytes { get; private set; }

        public string MediaPath { get; private set; }

        public string Filename { get; private set; }

        public int TrackIndex { get; set; }

        public long SynchOffset { get; set; }
    }
}
