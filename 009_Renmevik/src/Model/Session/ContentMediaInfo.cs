/*
 * Resolves an Android content or file uri to a local path, file name, size and existence flag, for
 * use as media info. The constructor only stores the uri. Init must run before the other
 * properties hold values. Init first derives the path through GetVideoPath, which picks a lookup
 * by uri authority, scheme and API level. It then reads name and size from either the content
 * resolver (cloud-provider uris) or the file system (everything else).
 */
using System;
using Android.Content;
using Android.Net;
using Android.Provider;
using Android.OS;
using System.IO;
using Android.Media;

namespace Renmevik.Model.Session
{
	public class ContentMediaInfo : IMediaInfo
	{
		Android.Net.Uri m_uri;
		string m_mediaPath;
		
        /// <summary>
        /// The System.Uri is turned back into an Android uri from its original string, so the rest
        /// of the class only deals with the Android type.
        /// </summary>
        public ContentMediaInfo(System.Uri uri) : this (Android.Net.Uri.Parse(uri.OriginalString))
        {
            
        }

		public ContentMediaInfo(Android.Net.Uri uri)
		{
			m_uri = Renmevik.Common.Guard.ArgumentNull ("uri", uri);
			// TrackIndex and SynchOffset keep these starting values until a caller sets them; Init
			// never changes them.
			TrackIndex = -1;
			SynchOffset = 0;
		}
		
		/// <summary>
		/// A null context falls back to the application context. A non-null object that is not a
		/// Context makes the cast throw InvalidCastException.
		/// </summary>
		public void Init(object context = null)
		{
			var androidContext = (Context)context;

            if (androidContext == null)
            {
                androidContext = Android.App.Application.Context;
            }
		
			// The path is derived for every uri. For cloud-provider uris it is just the uri
			// string, and the branch below does not use it.
			m_mediaPath = GetVideoPath(androidContext, m_uri);

            // from experiment, it seems that we can't read file length with direct path to google drive, need to use content uri
            if (IsMediaOnGoogleDrive(m_uri) || IsMediaOnDropBox(m_uri) || IsMediaOnOneDrive(m_uri))
            {
                // Any exception from opening, querying or reading the cursor lands in the catch
                // and sets FileExists to false. Filename and SizeInBytes keep whatever was
                // assigned before the failure.
                try {
                    using (ParcelFileDescriptor parcel = androidContext.ContentResolver.OpenFileDescriptor(m_uri, "r")) {
                        using (Java.IO.FileDescriptor fd = parcel.FileDescriptor) {
                            FileExists = fd.Valid();
                            // get information about the file directly with uri. Idea comming from this answer : http://stackoverflow.com/questions/10854211/android-store-inputstream-in-file

                            using (var cursor = androidContext.ContentResolver.Query(m_uri, null, null, null, null)) {
                                int nameIndex = cursor.GetColumnIndex(Android.Provider.MediaStore.IMediaColumns.DisplayName);
                                int sizeIndex = cursor.GetColumnIndex(Android.Provider.MediaStore.IMediaColumns.Size);
                                // The result of MoveToFirst is not checked. An empty or null
                                // cursor makes the following reads throw, which ends in the catch
                                // below.
                                cursor.MoveToFirst();

                                Filename = cursor.GetString(nameIndex);
                                SizeInBytes = cursor.GetLong(sizeIndex);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    FileExists = false;
                }
            }
            else {
                // fill attributes
                FileExists = !string.IsNullOrEmpty(m_mediaPath);
                // -1 stays as the size whenever no path was found or the file lookup fails.
                SizeInBytes = -1;

                if (FileExists)
                {
                    try
                    {
                        // Only FileNotFoundException is caught, so other I/O or permission
                        // exceptions leave Init. In that case IsInfoRetrieved is not set.
                        // FileInfo.Length is what throws for a missing file, after Filename has
                        // already been taken from the path.
                        var fi = new FileInfo(m_mediaPath);
                        Filename = fi.Name;
                        SizeInBytes = fi.Length;
                    }
                    catch (FileNotFoundException)
                    {
                        FileExists = false;
                    }
                }
            }
			
			// This is reached whether or not the file was found, so it marks that Init ran, not
			// that the file exists.
			IsInfoRetrieved = true;
		}

		public bool IsInfoRetrieved { get; private set; }
		public bool FileExists { get; private set; }
		public bool IsPathRooted { get {return true;} }
		public long SizeInBytes { get; private set; }
		public string MediaPath { get { return m_mediaPath; } }
		public string Filename { get; private set; }
		public int TrackIndex { get; set; }
		public long SynchOffset { get; set; }
		
		/// <summary>
		/// The branches are tried in order, and the first match decides the lookup. Any exception
		/// is swallowed, and the method then returns whatever filePath held, so an unmatched or
		/// failing uri gives an empty string or the null from GetDataColumn.
		/// </summary>
		string GetVideoPath(Context context, Android.Net.Uri uri)
		{
			var filePath = string.Empty;
			var wholeID = string.Empty;

			try {
				//check how to get the correct path according to SDK version
				var sdk = (int)Android.OS.Build.VERSION.SdkInt;

				// Document uris are only recognised from API level 19 on. Below that, every uri
				// falls through to the cloud, content and file checks further down.
				if (sdk >= 19 && DocumentsContract.IsDocumentUri (context, uri))
				{
					if (IsExternalStorageDocument(uri)) {
						wholeID = DocumentsContract.GetDocumentId (uri);
						// A document id such as "primary:Movies/a.mp4" gives type "primary" and
						// the path "<external storage>/Movies/a.mp4". Any other type leaves
						// filePath empty.
						var split = wholeID.Split(new Char[] {':'});
						var type = split[0];

						if("primary" == type.ToLower()) {
							filePath = (Android.OS.Environment.ExternalStorageDirectory)?.ToString () + "/" + split [1];
						}
					} else if (sdk < 29 && IsDownloadsDocument(uri)) {
						// Downloads documents get this handling only below API level 29. From 29
						// on they go through the media-store lookup below.
						wholeID = DocumentsContract.GetDocumentId (uri);
						// for Android KitKat
						if (wholeID.Contains (":")) {
							var splitted = wholeID.Split (new Char[] { ':' });
							var type = splitted [0];
							var fileName = splitted [1];

							// Split cuts on every colon and only the second piece is kept, so
							// "x:a:b" yields "a".
							filePath = fileName;
						} else {
							// An id without a colon must be numeric. long.Parse throws otherwise,
							// and the outer catch then returns an empty path.
							var contentUri = ContentUris.WithAppendedId (Android.Net.Uri.Parse ("content://downloads/public_downloads"), long.Parse (wholeID));
							filePath = GetDataColumn (context, contentUri, null, null);
						}
					} else if (IsMediaDocument(uri) || (sdk >= 29 && IsDownloadsDocument(uri))) {
						// An id like "type:42" is reduced to "42" and looked up as the _id row in
						// the external video table.
						wholeID = DocumentsContract.GetDocumentId(uri);

						if (wholeID.Contains (":")) {
							var splitted = wholeID.Split (new Char[] { ':' });
							var type = splitted [0];
							wholeID = splitted [1];
						}

						var videoUri = MediaStore.Video.Media.ExternalContentUri;
						var selection = "_id=?";
						var selectionArgs = new string[] { wholeID };

						filePath = GetDataColumn (context, videoUri, selection, selectionArgs);
					} else if (IsMediaOnGoogleDrive(uri) || IsMediaOnDropBox(uri) || IsMediaOnOneDrive(uri)) {
						filePath = uri.ToString ();
					}
				} else if (IsMediaOnGoogleDrive(uri) || IsMediaOnDropBox(uri) || IsMediaOnOneDrive(uri)) {
					filePath = uri.ToString ();
				} else if ("content" == uri.Scheme.ToLower()) {
					// A plain content uri is queried for its data column directly, with no
					// selection.
					filePath = GetDataColumn (context, uri, null, null);
				} else if ("file" == uri.Scheme.ToLower()) {
					// A file uri needs no lookup; its path component is the local path.
					filePath = uri.Path;
				}

			} catch (Exception) {

			}

			return filePath;
		}

		internal static bool IsExternalStorageDocument(Android.Net.Uri uri)
		{
			// These authority checks need an exact match, unlike the cloud-provider checks below,
			// which use Contains.
			return "com.android.externalstorage.documents" == uri.Authority;
		}

		internal static bool IsDownloadsDocument(Android.Net.Uri uri)
		{
			return "com.android.providers.downloads.documents" == uri.Authority;
		}

		internal static bool IsMediaDocument(Android.Net.Uri uri)
		{
			return "com.android.providers.media.documents" == uri.Authority;
		}

		/// <summary>
		/// Contains on the authority also matches provider variants with suffixes. A uri with no
		/// authority, such as a file uri, is on none of them.
		/// </summary>
		internal static bool IsMediaOnGoogleDrive(Android.Net.Uri uri)
		{
			return uri.Authority?.Contains("com.google.android.apps.docs.storage") == true;
		}

		internal static bool IsMediaOnDropBox(Android.Net.Uri uri)
		{
			return uri.Authority?.Contains("com.dropbox") == true;
		}

		internal static bool IsMediaOnOneDrive(Android.Net.Uri uri)
		{
			return uri.Authority?.Contains("com.microsoft.skydrive") == true;
		}

		/// <summary>
		/// Returns the data column of the first row, or null when the query returns no cursor or no
		/// rows. GetColumnIndexOrThrow throws if that column is absent, and the callers in
		/// GetVideoPath catch it.
		/// </summary>
		string GetDataColumn(Context context, Android.Net.Uri uri, string selection, string[] selectionArgs)
		{

			/*
			 * Execute a query by using the ContentResolver instance on the application's context.
			 * We use MediaStore.Images.Media.DATA field, which will point us to the final query string.
			 */
			string projPath = Android.Provider.MediaStore.Video.IVideoColumns.Data;

			String[] projection = {
				projPath
			};

			using (var cursor = context.ContentResolver.Query(uri, projection, selection, selectionArgs, null))
			{
				if (cursor != null && cursor.MoveToFirst())
				{
					int column_index = cursor.GetColumnIndexOrThrow(projPath);
					return cursor.GetString(column_index);
				}
			}
				
			return null;
		}
    }
}
