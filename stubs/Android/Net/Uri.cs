// Stands in for Android.Net.Uri: a parsed "scheme://authority/path?query" address.
using System.Collections.Generic;

namespace Android.Net
{
	public sealed class Uri : Java.Lang.Object, Android.OS.IParcelable
	{
		readonly string m_text;

		Uri (string text)
		{
			m_text = text;
			int colon = text.IndexOf (':');
			Scheme = colon > 0 ? text.Substring (0, colon) : null;
			string rest = text.Substring (colon + 1);
			int end = rest.IndexOfAny (new[] { '?', '#' });
			if (end >= 0)
				rest = rest.Substring (0, end);
			if (rest.StartsWith ("//")) {
				int slash = rest.IndexOf ('/', 2);
				Authority = slash < 0 ? rest.Substring (2) : rest.Substring (2, slash - 2);
				rest = slash < 0 ? "" : rest.Substring (slash);
			}
			// Android gives a null path for opaque addresses such as mailto:name; this gives the
			// text after the scheme.
			Path = System.Uri.UnescapeDataString (rest);
		}

		public static Uri Parse (string uriString)
		{
			return new Uri (uriString);
		}

		public string Scheme { get; }

		/// <summary>Null when the address has no "//" part.</summary>
		public string Authority { get; }

		public string Path { get; }

		internal IList<string> PathSegments
		{
			get { return Path.Split (new[] { '/' }, System.StringSplitOptions.RemoveEmptyEntries); }
		}

		public override string ToString ()
		{
			return m_text;
		}
	}
}
