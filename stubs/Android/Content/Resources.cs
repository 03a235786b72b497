// Stands in for Android.Content.Res.Resources, Configuration, Orientation and ScreenLayout: resource ids come from
// the app's generated designer (and Android.Resource for the platform's own); layouts, menus, xml
// and values are read from the res/ files the app embeds. The screen is a 1080x1920 portrait phone
// at density 3.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Util;

namespace Android.Content.Res
{
	public enum Orientation
	{
		Portrait = 1,
		Landscape = 2,
	}

	public sealed class Configuration : Java.Lang.Object
	{
		public Orientation Orientation { get; internal set; } = Orientation.Portrait;

		public ScreenLayout ScreenLayout { get; internal set; } = ScreenLayout.SizeNormal;
	}

	[Flags]
	public enum ScreenLayout
	{
		SizeSmall = 1,
		SizeNormal = 2,
		SizeLarge = 3,
		SizeXlarge = 4,
		SizeMask = 15,
	}

	public sealed class Resources : Java.Lang.Object
	{
		readonly LoadedApk m_package;
		readonly Dictionary<string, int> m_ids = new Dictionary<string, int> ();
		readonly Dictionary<int, (string Type, string Name, bool Platform)> m_names = new Dictionary<int, (string, string, bool)> ();
		Dictionary<string, string> m_strings;

		internal Resources (LoadedApk package)
		{
			m_package = package;
			Index (typeof (Android.Resource), true);
			if (package.Designer != null)
				Index (package.Designer, false);
		}

		void Index (Type designer, bool platform)
		{
			foreach (var nested in designer.GetNestedTypes ()) {
				string type = nested.Name.ToLowerInvariant ();
				foreach (var field in nested.GetFields (BindingFlags.Public | BindingFlags.Static).Where (f => f.FieldType == typeof (int))) {
					int id = (int)field.GetValue (null);
					m_ids[Key (platform, type, field.Name)] = id;
					m_names[id] = (type, field.Name, platform);
				}
			}
		}

		/// <summary>Platform names are matched as Android writes them (simple_spinner_item = SimpleSpinnerItem).</summary>
		static string Key (bool platform, string type, string name)
		{
			return platform ? "android:" + type + "/" + name.Replace ("_", "").ToLowerInvariant () : type + "/" + name;
		}

		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics { Density = 3f, WidthPixels = 1080, HeightPixels = 1920 };

		public Configuration Configuration { get; } = new Configuration ();

		public string GetResourceEntryName (int resid)
		{
			return m_names.TryGetValue (resid, out var entry) ? entry.Name : throw new NotFoundException ("Unable to find resource ID #0x" + resid.ToString ("x"));
		}

		/// <summary>The id of a reference as XML writes it: "@+id/name", "@string/name", "@android:id/text1".</summary>
		internal int GetIdentifier (string reference)
		{
			string text = reference.TrimStart ('@', '+');
			bool platform = text.StartsWith ("android:");
			string[] parts = (platform ? text.Substring (8) : text).Split ('/');
			string name = parts[1].Replace ('.', '_');
			if (m_ids.TryGetValue (Key (platform, parts[0], name), out var id))
				return id;
			throw new NotFoundException ("No resource found that matches the given name " + reference);
		}

		public string GetString (int id)
		{
			if (m_strings == null) {
				m_strings = new Dictionary<string, string> ();
				// Only files whose names begin with res/values/ are read, so a qualified folder
				// such as a locale's is never chosen as Android would choose it. Only the \' and
				// \n escapes are undone, while Android's resource compiler also handles others
				// such as \" and \t and collapses whitespace.
				foreach (var name in ResourceNames ("res/values/"))
					using (var stream = m_package.Open (name))
						foreach (var element in XDocument.Load (stream).Root.Elements ("string"))
							m_strings[(string)element.Attribute ("name")] = element.Value.Replace ("\\'", "'").Replace ("\\n", "\n");
			}
			if (m_names.TryGetValue (id, out var entry) && entry.Type == "string" && m_strings.TryGetValue (entry.Name, out var text))
				return text;
			throw new NotFoundException ("String resource ID #0x" + id.ToString ("x"));
		}

		public string[] GetStringArray (int id)
		{
			// Items come back as raw text: an @string reference is not resolved and escapes are
			// not undone, unlike Android.
			if (m_names.TryGetValue (id, out var entry) && entry.Type == "array")
				foreach (var name in ResourceNames ("res/values/"))
					using (var stream = m_package.Open (name))
						foreach (var element in XDocument.Load (stream).Root.Elements ("string-array").Where (e => (string)e.Attribute ("name") == entry.Name))
							return element.Elements ("item").Select (i => i.Value).ToArray ();
			throw new NotFoundException ("String array resource ID #0x" + id.ToString ("x"));
		}

		/// <summary>The XML of a layout, menu or xml resource.</summary>
		internal XElement GetXml (int id)
		{
			if (!m_names.TryGetValue (id, out var entry))
				throw new NotFoundException ("Resource ID #0x" + id.ToString ("x"));
			string name = "res/" + entry.Type + "/" + entry.Name + ".xml";
			var assembly = entry.Platform ? typeof (Resources).Assembly : m_package.Assembly;
			using (var stream = assembly.GetManifestResourceStream (name) ?? throw new NotFoundException ("Resource file " + name))
				return XDocument.Load (stream).Root;
		}

		IEnumerable<string> ResourceNames (string prefix)
		{
			return m_package.Assembly?.GetManifestResourceNames ().Where (n => n.StartsWith (prefix)) ?? Enumerable.Empty<string> ();
		}

		public sealed class NotFoundException : Exception
		{
			public NotFoundException (string message) : base (message)
			{
			}
		}
	}
}
