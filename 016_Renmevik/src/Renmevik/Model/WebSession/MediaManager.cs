/*
 * Resolves media and document locations against settable base directories: relative paths and URIs
 * are joined to MediaRootDirBasePath or DocumentDirBasePath, and full paths or URIs are turned
 * back into forms relative to the media root. GetRelativePath only strips the root when
 * IsRelativeToMediaRootDirBasePath accepts the path, so anything outside the root comes back
 * unchanged. File sizes come from a media info built by MediaInfoFactory with this manager. File
 * names are sanitized by replacing unsafe characters with underscores. The base path properties
 * are read on every call, so they must be set before the resolving methods are used.
 */
using Renmevik.Model.Session;
using System;
using System.IO;

namespace Renmevik.Model.WebSession
{
    public class MediaManager : IMediaManager
    {
        public Session.IMediaInfo CreateMediaInfo(Uri mediaURL)
        {
            return MediaInfoFactory.CreateMediaInfo(this, mediaURL);
        }

        public Uri GetAbsoluteUri(Uri relativeUri)
        {
            // The root gets a trailing separator so that URI resolution treats it as a directory;
            // without it, the root's last segment would be replaced by the relative URI instead of
            // extended.
            var pathEndString = Path.DirectorySeparatorChar.ToString();
            string mediaRootDirPath = MediaRootDirBasePath;
            if (!mediaRootDirPath.EndsWith(pathEndString))
                mediaRootDirPath += Path.DirectorySeparatorChar;
            var baseUri = new Uri(mediaRootDirPath);
            return new Uri(baseUri, relativeUri);
        }

        public long GetFileSizeInBytes(Uri mediaURL)
        {
            // The size is read from a fresh media info that is initialised with a null argument
            // before SizeInBytes is read.
            IMediaInfo mediaInfo = CreateMediaInfo(mediaURL);
            mediaInfo.Init(null);
            return mediaInfo.SizeInBytes;
        }

        public string CachedMediaDirBasePath
        {
            get;
            set;
        }

        public string DocumentDirBasePath
        {
            get;
            set;
        }

        public string MediaRootDirBasePath
        {
            get;
            set;
        }

        public string DataCaptureTemplateDirPath
        {
            get;
            set;
        }

        public string[] UnsupportedExtensions
        {
            get;
            set;
        }

        public string GetFullPath(string relativePath)
        {
            // HTTP and HTTPS addresses, matched case-insensitively, are returned untouched; only
            // local relative paths are joined to the media root.
            if (relativePath.StartsWith(MediaSchemes.HttpScheme, StringComparison.InvariantCultureIgnoreCase) ||
                relativePath.StartsWith(MediaSchemes.HttpsScheme, StringComparison.InvariantCultureIgnoreCase))
            {
                return relativePath;
            }
            if (!Path.IsPathRooted(relativePath))
            {
                return Path.Combine(this.MediaRootDirBasePath, relativePath);
            }
            return relativePath;
        }

        public string GetRelativePath(string fullPath)
        {
            if (IsRelativeToMediaRootDirBasePath(fullPath))
            {
                // The root prefix is cut off. For example, root "/media" and "/media/a/b.jpg"
                // leave "/a/b.jpg", which is rooted, so its leading separator is removed to give
                // "a/b.jpg"; with root "/media/" the remainder is already "a/b.jpg".
                string retVal = fullPath.Substring(MediaRootDirBasePath.Length, fullPath.Length - MediaRootDirBasePath.Length);

                if (Path.IsPathRooted(retVal))
                {
                    retVal = retVal.Substring(1, retVal.Length - 1);
                }

                return retVal;
            }
            return fullPath;
        }

        public Uri GetRelativeUri(Uri absoluteUri)
        {
            var pathEndString = Path.DirectorySeparatorChar.ToString();
            string mediaRootDirPath = MediaRootDirBasePath;
            if (!mediaRootDirPath.EndsWith(pathEndString))
                mediaRootDirPath += Path.DirectorySeparatorChar;
            var baseUri = new Uri(mediaRootDirPath);
            return baseUri.MakeRelativeUri(absoluteUri);
        }

        public bool IsRelativeToMediaRootDirBasePath(Uri uri)
        {
            return IsRelativeToMediaRootDirBasePath(uri.LocalPath);
        }

        public bool IsRelativeToMediaRootDirBasePath(string path)
        {
            if (string.IsNullOrEmpty(MediaRootDirBasePath))
            {
                return false;
            }
            // This is a culture-sensitive, case-sensitive prefix test. The prefix must end at a
            // separator boundary, so "/m" does not match "/media/x".
            if (!path.StartsWith(MediaRootDirBasePath))
            {
                return false;
            }
            // With root "/media", "/media" itself matches by length and "/media/x" matches because
            // the next character is a separator. A root ending in a separator already marks the
            // boundary, so any prefix match is accepted.
            int rootLength = MediaRootDirBasePath.Length;
            char lastRootChar = MediaRootDirBasePath[rootLength - 1];
            if (path.Length == rootLength || lastRootChar == Path.DirectorySeparatorChar || lastRootChar == Path.AltDirectorySeparatorChar)
            {
                return true;
            }
            return path[rootLength] == Path.DirectorySeparatorChar || path[rootLength] == Path.AltDirectorySeparatorChar;
        }

        public string GetFullDocumentPath(string relativePath)
        {
            if (!Path.IsPathRooted(relativePath))
            {
                return Path.Combine(this.DocumentDirBasePath, relativePath);
            }
            return relativePath;
        }

        public string GetSafeFileName(string filename)
        {
            // The platform's invalid file name characters plus a few extra symbols are each
            // replaced with '_', so "a#b%.txt" becomes "a_b_.txt".
            string unsafeChars = new string(Path.GetInvalidFileNameChars()) + "%#&;+¦£€";
            foreach (char invalid in unsafeChars)
            {
                filename = filename.Replace(invalid, '_');
            }
            return filename;
        }

        public string GetPathWithSafeFileName(string filepath)
        {
            string filename = Path.GetFileName(filepath);
            // Only the last path component is sanitized; the directory part is kept as given, so
            // "dir/a#b.txt" becomes "dir/a_b.txt".
            return filepath.Substring(0, filepath.Length - filename.Length) + GetSafeFileName(filename);
        }
    }
}
