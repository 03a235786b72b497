// Stands in for Android.Content.ISharedPreferences, ISharedPreferencesEditor and FileCreationMode:
// each preferences file lives in the app's data folder as shared_prefs/<name>.xml, in Android's format.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Android.Content
{
	public enum FileCreationMode
	{
		Private = 0,
	}

	public interface ISharedPreferences
	{
		bool Contains (string key);
		bool GetBoolean (string key, bool defValue);
		int GetInt (string key, int defValue);
		float GetFloat (string key, float defValue);
		string GetString (string key, string defValue);
		ISharedPreferencesEditor Edit ();
	}

	public interface ISharedPreferencesEditor
	{
		ISharedPreferencesEditor PutBoolean (string key, bool value);
		ISharedPreferencesEditor PutInt (string key, int value);
		ISharedPreferencesEditor PutFloat (string key, float value);
		ISharedPreferencesEditor PutString (string key, string value);
		void Apply ();
		bool Commit ();
	}

	sealed class SharedPreferencesFile : Java.Lang.Object, ISharedPreferences
	{
		readonly string m_path;
		readonly Dictionary<string, object> m_values = new Dictionary<string, object> ();

		internal SharedPreferencesFile (string path)
		{
			m_path = path;
			if (!File.Exists (path))
				return;
			foreach (var element in XDocument.Load (path).Root.Elements ()) {
				string key = (string)element.Attribute ("name");
				string value = (string)element.Attribute ("value");
				// Other element kinds, such as Android's long and set entries, are skipped here,
				// and the next Write rewrites the whole file from m_values, so they drop out of
				// it.
				switch (element.Name.LocalName) {
				case "boolean": m_values[key] = bool.Parse (value); break;
				case "int": m_values[key] = int.Parse (value, CultureInfo.InvariantCulture); break;
				case "float": m_values[key] = float.Parse (value, CultureInfo.InvariantCulture); break;
				case "string": m_values[key] = element.Value; break;
				}
			}
		}

		/// <summary>
		/// A stored value of another type gives defValue, where Android throws ClassCastException.
		/// </summary>
		T Get<T> (string key, T defValue)
		{
			lock (m_values)
				return m_values.TryGetValue (key, out var value) && value is T typed ? typed : defValue;
		}

		public bool Contains (string key)
		{
			lock (m_values)
				return m_values.ContainsKey (key);
		}

		public bool GetBoolean (string key, bool defValue) { return Get (key, defValue); }
		public int GetInt (string key, int defValue) { return Get (key, defValue); }
		public float GetFloat (string key, float defValue) { return Get (key, defValue); }
		public string GetString (string key, string defValue) { return Get (key, defValue); }

		public ISharedPreferencesEditor Edit ()
		{
			return new Editor (this);
		}

		void Write (Dictionary<string, object> changes)
		{
			lock (m_values) {
				foreach (var change in changes) {
					if (change.Value == null)
						m_values.Remove (change.Key);
					else
						m_values[change.Key] = change.Value;
				}
				var map = new XElement ("map", m_values.Select (entry => entry.Value is string text
					? new XElement ("string", new XAttribute ("name", entry.Key), text)
					: new XElement (entry.Value is bool ? "boolean" : entry.Value is int ? "int" : "float",
						new XAttribute ("name", entry.Key), new XAttribute ("value", System.Convert.ToString (entry.Value, CultureInfo.InvariantCulture).ToLowerInvariant ()))));
				Directory.CreateDirectory (Path.GetDirectoryName (m_path));
				new XDocument (new XDeclaration ("1.0", "utf-8", "yes"), map).Save (m_path);
			}
		}

		/// <summary>Collects changes until Apply or Commit writes them to the file.</summary>
		sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferencesFile m_file;
			readonly Dictionary<string, object> m_changes = new Dictionary<string, object> ();

			public Editor (SharedPreferencesFile file)
			{
				m_file = file;
			}

			ISharedPreferencesEditor Put (string key, object value)
			{
				lock (m_changes)
					m_changes[key] = value;
				return this;
			}

			public ISharedPreferencesEditor PutBoolean (string key, bool value) { return Put (key, value); }
			public ISharedPreferencesEditor PutInt (string key, int value) { return Put (key, value); }
			public ISharedPreferencesEditor PutFloat (string key, float value) { return Put (key, value); }
			public ISharedPreferencesEditor PutString (string key, string value) { return Put (key, value); }

			public void Apply ()
			{
				// Writes at once, just as Commit does; Android's Apply updates memory and writes
				// the file in the background.
				Commit ();
			}

			public bool Commit ()
			{
				lock (m_changes) {
					m_file.Write (m_changes);
					m_changes.Clear ();
				}
				// Always true: a failing write throws from Write instead of giving false as
				// Android does.
				return true;
			}
		}
	}
}
