// Stands in for Android.Util.Log, DisplayMetrics and SparseBooleanArray. The log goes to standard
// error as "L/tag: message", so the screen on standard output stays readable.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.Util
{
	public static class Log
	{
		/// <summary>
		/// Android's Log methods return an int count of bytes written; these return nothing.
		/// </summary>
		static void Write (char level, string tag, string message)
		{
			Console.Error.WriteLine ("{0}/{1}: {2}", level, tag, message);
		}

		public static void Error (string tag, string msg) { Write ('E', tag, msg); }
		public static void Error (string tag, string format, params object[] args) { Write ('E', tag, string.Format (format, args)); }
		public static void Warn (string tag, string format, params object[] args) { Write ('W', tag, string.Format (format, args)); }
		public static void Info (string tag, string format, params object[] args) { Write ('I', tag, string.Format (format, args)); }
		public static void Verbose (string tag, string format, params object[] args) { Write ('V', tag, string.Format (format, args)); }
	}

	public class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get; set; }
		public int WidthPixels { get; set; }
		public int HeightPixels { get; set; }
	}

	public class SparseBooleanArray : Java.Lang.Object
	{
		readonly SortedDictionary<int, bool> m_values = new SortedDictionary<int, bool> ();

		public int Size ()
		{
			return m_values.Count;
		}

		public int KeyAt (int index)
		{
			return m_values.Keys.ElementAt (index);
		}

		public bool Get (int key)
		{
			return m_values.TryGetValue (key, out var value) && value;
		}

		internal void Put (int key, bool value)
		{
			m_values[key] = value;
		}

		internal void Clear ()
		{
			m_values.Clear ();
		}

		internal int CountTrue ()
		{
			return m_values.Values.Count (v => v);
		}
	}
}
