// Stands in for Android.Content.ContentResolver, ContentUris and Android.Database.ICursor. The one
// provider on the stand-in device is the media store (authority "media"): it indexes the files on
// shared storage, each under a lasting _id kept in media.index beside the storage. Other authorities
// have no provider: Query answers null and OpenFileDescriptor throws, as for an unknown provider.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.OS;

namespace Android.Database
{
	public interface ICursor : IDisposable
	{
		int GetColumnIndex (string columnName);
		int GetColumnIndexOrThrow (string columnName);
		bool MoveToFirst ();
		string GetString (int columnIndex);
		long GetLong (int columnIndex);
	}

	sealed class ListCursor : Java.Lang.Object, ICursor
	{
		readonly string[] m_columns;
		readonly List<object[]> m_rows;
		int m_position = -1;

		internal ListCursor (string[] columns, List<object[]> rows)
		{
			m_columns = columns;
			m_rows = rows;
		}

		public int GetColumnIndex (string columnName)
		{
			return Array.IndexOf (m_columns, columnName);
		}

		public int GetColumnIndexOrThrow (string columnName)
		{
			int index = GetColumnIndex (columnName);
			return index >= 0 ? index : throw new ArgumentException ("column '" + columnName + "' does not exist");
		}

		public bool MoveToFirst ()
		{
			m_position = 0;
			return m_rows.Count > 0;
		}

		object Value (int columnIndex)
		{
			// Android throws CursorIndexOutOfBoundsException with this message; the stub throws
			// InvalidOperationException instead.
			if (m_position < 0 || m_position >= m_rows.Count)
				throw new InvalidOperationException ("Index " + m_position + " requested, with a size of " + m_rows.Count);
			return m_rows[m_position][columnIndex];
		}

		public string GetString (int columnIndex)
		{
			return Value (columnIndex)?.ToString ();
		}

		public long GetLong (int columnIndex)
		{
			return Convert.ToInt64 (Value (columnIndex));
		}
	}
}

namespace Android.Content
{
	public static class ContentUris
	{
		public static Android.Net.Uri WithAppendedId (Android.Net.Uri contentUri, long id)
		{
			return Android.Net.Uri.Parse (contentUri.ToString ().TrimEnd ('/') + "/" + id);
		}
	}

	public sealed class ContentResolver : Java.Lang.Object
	{
		const string MediaAuthority = "media";
		static readonly string[] g_mediaColumns = { "_id", "_data", "_display_name", "_size" };

		/// <summary>
		/// The sort order is ignored: rows keep the ordinal order of their file paths, where
		/// Android's provider would sort by it.
		/// </summary>
		public Android.Database.ICursor Query (Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
		{
			if (uri.Authority != MediaAuthority)
				return null;
			IEnumerable<object[]> rows = MediaRows ();
			var segments = uri.PathSegments;
			if (long.TryParse (segments.LastOrDefault (), out var id))
				rows = rows.Where (r => (long)r[0] == id);
			if (selection != null) {
				// Selections are "column=?" terms joined by AND, one argument each.
				var terms = selection.Split (new[] { " AND ", " and " }, StringSplitOptions.None);
				for (int i = 0; i < terms.Length; i++) {
					int column = Array.IndexOf (g_mediaColumns, terms[i].Split ('=')[0].Trim ());
					string argument = selectionArgs[i];
					rows = rows.Where (r => Convert.ToString (r[column], System.Globalization.CultureInfo.InvariantCulture) == argument);
				}
			}
			var columns = projection ?? g_mediaColumns;
			var picked = rows.Select (r => columns.Select (c => r[Array.IndexOf (g_mediaColumns, c)]).ToArray ()).ToList ();
			return new Android.Database.ListCursor (columns, picked);
		}

		public ParcelFileDescriptor OpenFileDescriptor (Android.Net.Uri uri, string mode)
		{
			string path = uri.Scheme == "file" ? uri.Path : null;
			if (uri.Authority == MediaAuthority) {
				using (var cursor = Query (uri, new[] { "_data" }, null, null, null))
					path = cursor.MoveToFirst () ? cursor.GetString (0) : null;
			}
			if (path == null)
				throw new FileNotFoundException ("No content provider: " + uri);
			// Android's "w" and "wt" modes create a missing file and truncate it as a write-only
			// descriptor. Here any mode containing w opens an existing file read-write and does
			// neither.
			return new ParcelFileDescriptor (new FileStream (path, FileMode.Open, mode.Contains ("w") ? FileAccess.ReadWrite : FileAccess.Read));
		}

		/// <summary>Rows (_id, _data, _display_name, _size) for the files on shared storage.</summary>
		static List<object[]> MediaRows ()
		{
			string storage = DeviceStorage.ExternalStorage;
			string indexPath = Path.Combine (DeviceStorage.Root, "media.index");
			lock (g_mediaColumns) {
				var index = File.Exists (indexPath)
					? File.ReadAllLines (indexPath).Select (l => l.Split ('\t')).ToDictionary (p => p[1], p => long.Parse (p[0]))
					: new Dictionary<string, long> ();
				var files = Directory.Exists (storage) ? Directory.GetFiles (storage, "*", SearchOption.AllDirectories).OrderBy (f => f, StringComparer.Ordinal).ToList () : new List<string> ();
				long next = index.Count == 0 ? 1 : index.Values.Max () + 1;
				var added = files.Where (f => !index.ContainsKey (f)).ToList ();
				foreach (var file in added)
					index[file] = next++;
				if (added.Count > 0) {
					Directory.CreateDirectory (DeviceStorage.Root);
					File.AppendAllLines (indexPath, added.Select (f => index[f] + "\t" + f));
				}
				return files.Select (f => new object[] { index[f], f, Path.GetFileName (f), new FileInfo (f).Length }).ToList ();
			}
		}
	}
}
