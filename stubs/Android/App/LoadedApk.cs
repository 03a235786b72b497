// Plays the installed app package: the assembly that carries the generated resource designer, its
// embedded AndroidManifest.xml and res/ files (see stubs/Android/resgen.py), and the app's data folder.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content.PM;
using Android.Content.Res;

namespace Android.App
{
	sealed class LoadedApk
	{
		internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
		const string DesignerType = "_Microsoft.Android.Resource.Designer.ResourceConstant";
		static LoadedApk g_current;

		LoadedApk (Assembly assembly)
		{
			Assembly = assembly;
			using (var stream = assembly?.GetManifestResourceStream ("AndroidManifest.xml"))
				Manifest = stream != null ? XDocument.Load (stream).Root : new XElement ("manifest");
			PackageName = (string)Manifest.Attribute ("package") ?? assembly?.GetName ().Name.ToLowerInvariant () ?? "app";
			Resources = new Resources (this);
		}

		internal static LoadedApk Current
		{
			get
			{
				if (g_current == null) {
					var assembly = AppDomain.CurrentDomain.GetAssemblies ().FirstOrDefault (a => a.GetType (DesignerType) != null);
					g_current = new LoadedApk (assembly);
				}
				return g_current;
			}
		}

		internal Assembly Assembly { get; }

		internal XElement Manifest { get; }

		internal string PackageName { get; }

		internal Resources Resources { get; }

		internal Type Designer { get { return Assembly?.GetType (DesignerType); } }

		internal string DataDirectory { get { return Android.OS.DeviceStorage.AppData (PackageName); } }

		internal ApplicationInfo ApplicationInfo
		{
			get
			{
				var application = ActivityThread.Current?.Application;
				string label = (string)Manifest.Element ("application")?.Attribute (AndroidNs + "label");
				return new ApplicationInfo {
					Name = application == null || application.GetType () == typeof (Application) ? null : application.GetType ().FullName,
					PackageName = PackageName,
					NonLocalizedLabel = label == null || label.StartsWith ("@") ? null : new Java.Lang.String (label),
				};
			}
		}

		internal Stream Open (string resourceName)
		{
			return Assembly?.GetManifestResourceStream (resourceName);
		}

		static Type[] TypesOf (Assembly assembly)
		{
			try {
				return assembly.GetTypes ();
			} catch (ReflectionTypeLoadException e) {
				return e.Types.Where (t => t != null).ToArray ();
			}
		}

		/// <summary>Finds a class named in the manifest or a layout: by full name, or by simple name.</summary>
		internal Type FindType (string name, Type baseType)
		{
			// Matching is looser than Android's class loader, which needs the exact,
			// case-sensitive full name. Here the full name is compared ignoring case, and failing
			// that, the first type whose simple name matches is taken.
			var types = AppDomain.CurrentDomain.GetAssemblies ().SelectMany (TypesOf).Where (baseType.IsAssignableFrom).ToList ();
			return types.FirstOrDefault (t => string.Equals (t.FullName, name, StringComparison.OrdinalIgnoreCase))
				?? types.FirstOrDefault (t => t.Name == name.Substring (name.LastIndexOf ('.') + 1));
		}
	}
}
