// Stands in for Android.OS.Bundle: saved state as string and nested-bundle entries.
using System.Collections.Generic;

namespace Android.OS
{
	public sealed class Bundle : Java.Lang.Object
	{
		/// <summary>
		/// Dictionary throws on null keys, which Android's Bundle accepts.
		/// </summary>
		readonly Dictionary<string, object> m_values = new Dictionary<string, object> ();

		public bool ContainsKey (string key)
		{
			return m_values.ContainsKey (key);
		}

		public string GetString (string key)
		{
			return GetString (key, null);
		}

		public string GetString (string key, string defaultValue)
		{
			return m_values.TryGetValue (key, out var value) && value is string text ? text : defaultValue;
		}

		public void PutString (string key, string value)
		{
			m_values[key] = value;
		}

		public Bundle GetBundle (string key)
		{
			return m_values.TryGetValue (key, out var value) ? value as Bundle : null;
		}

		public void PutBundle (string key, Bundle value)
		{
			m_values[key] = value;
		}
	}
}
