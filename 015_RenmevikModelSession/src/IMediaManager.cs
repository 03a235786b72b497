using System;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Supports global media management
    /// </summary>
    public interface IMediaManager
    {
        /// <summary>
        /// Gets the document base path.
        /// </summary>
        string DocumentDirBasePath { get; }

        /// <summary>
        /// Gets the cached media base path.
        /// </summary>
        string CachedMediaDirBasePath { get; }

        /// <summary>
        /// Gets the location of the data used for media (Movies and documents).
        /// </summary>
        string MediaRootDirBasePath { get; }

        /// <summary>
        /// Gets the data capture template directory path.
        /// </summary>
        string DataCaptureTemplateDirPath { get; }

        /// <summary>
        /// Returns whether a given path is relative to the media root base dir.
        /// </summary>
        /// <param name="path">the media path.</param>
        /// <returns><value>true</value> when the path is relative to the <see cref="MediaRootDirBasePath"/>, otherwise false.</returns>
        bool IsRelativeToMediaRootDirBasePath(string path);

        /// <summary>
        /// Returns whether a given absolute Uri is relative to the media root base dir.
        /// </summary>
        /// <param name="uri">the absolute uri.</param>
        /// <returns><value>true</value> when the uri is relative to the <see cref="MediaRootDirBasePath"/>, otherwise false.</returns>
        bool IsRelativeToMediaRootDirBasePath(Uri uri);

        /// <summary>
        /// Resolves a relative path into a full path.
        /// </summary>
        /// <param name="relativePath">the relative file path.</param>
        /// <returns>the full file path.</returns>
        string GetFullPath(string relativePath);

        /// <summary>
        /// Resolves a relative path in the document base directory into a full path.
        /// </summary>
        /// <param name="relativePath">the relative file path.</param>
        /// <returns>the full file path.</returns>
        string GetFullDocumentPath(string relativePath);

        /// <summary>
        /// Resolves a full path in the file system into a relative path.
        /// </summary>
        /// <param name="fullPath">the absolute file path.</param>
        /// <returns>the relative file path.</returns>
        string GetRelativePath(string fullPath);

        /// <summary>
        /// Provides the absolute uri of a uri relative to the media root base dir.
        /// </summary>
        /// <param name="relativeUri">the relative uri.</param>
        /// <returns>the absolute uri.</returns>
        Uri GetAbsoluteUri(Uri relativeUri);

        /// <summary>
        /// Provides the uri relative to the media root base dir of an absolute uri.
        /// </summary>
        /// <param name="absoluteUri">the absolute uri.</param>
        /// <returns>the relative uri.</returns>
        Uri GetRelativeUri(Uri absoluteUri);

        /// <summary>
        /// Creates a media info instance based on the supplied media <paramref name="mediaURL"/>.
        /// </summary>
        /// <param name="mediaURL">the media to create the instance for.</param>
        /// <returns>the <see cref="IMediaInfo"/> instance.</returns>
        IMediaInfo CreateMediaInfo(Uri mediaURL);

        /// <summary>
        /// Gets the size of the file under a given url.
        /// </summary>
        /// <param name="mediaURL">The media to retrieve the size for.</param>
        /// <returns>The size in bytes.</returns>
        long GetFileSizeInBytes(Uri mediaURL);

        /// <summary>
        /// Gets the file name cleaned from filesystem-specific incompatible characters.
        /// </summary>
        /// <param name="filename">the file name.</param>
        /// <returns>the safe file name.</returns>
        string GetSafeFileName(string filename);

        /// <summary>
        /// Gets the path with the file name cleaned from filesystem-specific incompatible characters.
        /// </summary>
        /// <param name="filepath">the file path.</param>
        /// <returns>the path with a safe file name.</returns>
        string GetPathWithSafeFileName(string filepath);

        /// <summary>
        /// Gets or sets the array of file extensions whose paths get ignored.
        /// </summary>
        string[] UnsupportedExtensions { get; set; }
    }
}
