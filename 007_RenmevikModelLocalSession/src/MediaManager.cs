using System;
using System.IO;
using System.Runtime.CompilerServices;
using Renmevik.Common;
using Renmevik.Model.Session;
using Renmevik.Library.Base;

namespace Renmevik.Model.LocalSession
{
	/// <summary>
	/// Resolves media and document paths against the folders supplied by the library session given
	/// at construction.
	/// </summary>
	public class MediaManager : IMediaManager
	{
		#region Public interface

		#region Construction & Cleanup

		public MediaManager(ILibrarySession librarySession)
		{
			// The session is required; every path property reads through it.
			this.m_librarySession = Guard.ArgumentNull("librarySession", librarySession);
		}

		#endregion Construction & Cleanup

		#region Methods & Functions

		#region ExtensionFiltering

		/// <summary>
		/// Gets the array of extensions that are not supported by this session mode
		/// </summary>
		public string[] UnsupportedExtensions { get; set; }

		#endregion ExtensionFiltering

		#region Paths

		#region Paths in the local file system
		/// <summary>
		/// Base path of all the documents directory - Local file system
		/// </summary>
		public string DocumentDirBasePath { get { return m_librarySession.DocumentBasePath; } }

		/// <summary>
		/// Base path of all the media directory - Local file system
		/// </summary>
		public string MediaRootDirBasePath { get { return m_librarySession.MediaBasePath; } }

		/// <summary>
		/// Base path of the directory for the cached media files
		/// </summary>
		public string CachedMediaDirBasePath { get { return m_librarySession.CachedMediaBasePath; } }

		/// <summary>
		/// Path of the data capture template directory - Local file system
		/// </summary>
		public string DataCaptureTemplateDirPath { get { return m_librarySession.DataCaptureTemplateBasePath; } }
		#endregion Paths in the local file system

		#region Path utilities
		/// <summary>
		/// True when the path is the media base folder or lies inside it; a null path throws.
		/// </summary>
		public bool IsRelativeToMediaRootDirBasePath(string path)
		{
			// With no media base path configured, nothing is treated as inside the library.
			if (string.IsNullOrEmpty(MediaRootDirBasePath))
			{
				return false;
			}

			// The base must end at a folder boundary: "/lib2/x" is not inside "/lib".
			return path.StartsWith(MediaRootDirBasePath) &&
				(path.Length == MediaRootDirBasePath.Length ||
				MediaRootDirBasePath.EndsWith(Path.DirectorySeparatorChar.ToString()) ||
				path[MediaRootDirBasePath.Length] == Path.DirectorySeparatorChar);
		}

		public bool IsRelativeToMediaRootDirBasePath(Uri uri)
		{
			return IsRelativeToMediaRootDirBasePath(uri.LocalPath);
		}

		/// <summary>
		/// Computes the full path from a relative path
		/// It will not change the path if the path contains all the information
		/// </summary>
		public string GetFullPath(string relativePath)
		{
			// Content, web and buffer URLs are returned unchanged; only local relative paths are
			// combined with the media base.
			if (relativePath.StartsWith(MediaSchemes.ContentScheme + ":"))
			{
				// relativePath is a ContentScheme
				return relativePath;
			}
			else if (relativePath.StartsWith(MediaSchemes.HttpScheme + ":") ||
				relativePath.StartsWith(MediaSchemes.HttpsScheme + ":"))
			{
				// relativePath is an http or https
				return relativePath;
			}
			else if (relativePath.StartsWith(MediaSchemes.BufferScheme + ":"))
			{
				// relativePath is a BufferScheme
				return relativePath;
			}
			else
			{
				bool isLocalRelativePath = !Path.IsPathRooted(relativePath);
				if (isLocalRelativePath)
				{
					// relativePath does not include "http://"; assume it's relative to the primary library
					return Path.Combine(this.MediaRootDirBasePath, relativePath);
				}
			}

			// Rooted local paths are already full.
			return relativePath;
		}

		/// <summary>
		/// Calculates a full path for a document. Path being relative or absolute
		/// </summary>
		public string GetFullDocumentPath(string relativePath)
		{
			// Only relative paths are combined with the document base; a rooted path is already full.
			bool isLocalRelativePath = !Path.IsPathRooted(relativePath);

			if (isLocalRelativePath)
			{
				// relativePath does not include "http://"; assume it's relative to the primary library
				return Path.Combine(this.DocumentDirBasePath, relativePath);
			}

			return relativePath;
		}

		/// <summary>
		/// Gets the relative path
		/// It will not change the path if the path contains all the information
		/// </summary>
		public string GetRelativePath(string fullPath)
		{
			// Strips the media base prefix so the path can be stored relative to the library;
			// paths outside it are returned whole.
			if (IsRelativeToMediaRootDirBasePath(fullPath))
			{
				// File is in our file system
				string s = fullPath.Substring(this.MediaRootDirBasePath.Length, fullPath.Length - this.MediaRootDirBasePath.Length);
				// After the prefix is removed a leading separator remains, so the path still
				// counts as rooted; dropping that one character makes it relative, e.g. "/lib" +
				// "/a/b.mp4" gives "a/b.mp4".
				if (Path.IsPathRooted(s))
				{
					s = s.Substring(1, s.Length - 1);
				}
				return s;
			}
			else
			{
				// External media file
				return fullPath;
			}
		}

		public Uri GetAbsoluteUri(Uri relativeUri)
		{
			// The base URI must end with a separator, or resolving against it replaces the last
			// folder instead of going inside it: "/lib" with "a.mp4" gives "/a.mp4", "/lib/" gives
			// "/lib/a.mp4".
			string dirSep = string.Empty + Path.DirectorySeparatorChar;

			string basePath = MediaRootDirBasePath;
			if (!basePath.EndsWith(dirSep))
			{
				basePath += Path.DirectorySeparatorChar;
			}

			Uri baseUri = new Uri(basePath);
			return new Uri(baseUri, relativeUri);
		}

		public Uri GetRelativeUri(Uri absoluteUri)
		{
			string dirSep = string.Empty + Path.DirectorySeparatorChar;

			// The same trailing separator is needed here so the relative URI is computed from
			// inside the base folder.
			string basePath = MediaRootDirBasePath;
			if (!basePath.EndsWith(dirSep))
			{
				basePath += Path.DirectorySeparatorChar;
			}

			Uri baseUri = new Uri(basePath);
			return baseUri.MakeRelativeUri(absoluteUri);
		}
		#endregion Path utilities
		#endregion Paths

		#region Media Info
		/// <summary>
		/// Creates a media info object
		/// </summary>
		public IMediaInfo CreateMediaInfo(System.Uri mediaURL)
		{
			// Create the media info object first
			IMediaInfo mediaInfo = MediaInfoFactory.CreateMediaInfo(this, mediaURL);
			return mediaInfo;
		}

		/// <summary>
		/// Returns the file size for a given uri
		/// </summary>
		/// <returns>The file size in bytes</returns>
		public long GetFileSizeInBytes(Uri mediaURL)
		{
			// The size is known only after the media info has been initialised.
			IMediaInfo mediaInfo = this.CreateMediaInfo(mediaURL);
			mediaInfo.Init(null);

			return mediaInfo.SizeInBytes;
		}
		#endregion Media Info

		#region Misc

		/// <summary>
		/// Each OS-invalid file-name character, plus a few extra symbols, is replaced by an
		/// underscore.
		/// </summary>
		public string GetSafeFileName(string filename)
		{
			char replaced = '_';
			string unsafe_chars = new string(Path.GetInvalidFileNameChars());
			unsafe_chars += "%#&;+¦£€";

			foreach(char invalid in unsafe_chars.ToCharArray())
			{
				filename = filename.Replace(invalid, replaced);
			}

			return filename;
		}

		public string GetPathWithSafeFileName(string filepath)
		{
			string filename=Path.GetFileName(filepath);
			string safeName = GetSafeFileName(filename);
			// Only the file name at the end changes, not a folder of the same name.
			string newpath = filepath.Substring(0, filepath.Length - filename.Length) + safeName;

			return newpath;
		}
		#endregion Misc

		#endregion Methods & Functions

		#endregion Public interface

		#region Internal implementation

		private ILibrarySession m_librarySession;
		#endregion Internal implementation
	}

}
