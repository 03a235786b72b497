using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Renmevik.Component.ReporterLib;

namespace Renmevik.ViewModel.Serialization
{
	/// <summary>
	/// Keeps settings objects in XML files, one per type, in the user's application data folder.
	/// A stored version is checked by the settings' own Validate; a missing or unreadable file
	/// gives new default settings.
	/// </summary>
	public class XmlVersionableSettingsPersister
	{
		public IComponentLogger Logger { get; set; }

		static string FilePath (Type type)
		{
			string directory = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "EasyNote");
			Directory.CreateDirectory (directory);
			return Path.Combine (directory, type.FullName + ".xml");
		}

		public object LoadSettings (Type type)
		{
			string path = FilePath (type);
			if (File.Exists (path))
			{
				try
				{
					object settings;
					using (FileStream stream = File.OpenRead (path))
						settings = new XmlSerializer (type).Deserialize (stream);
					type.GetMethod ("Validate").Invoke (settings, null);
					return settings;
				}
				catch (Exception ex)
				{
					LogHelper.LogException (Logger, ex);
				}
			}
			return Activator.CreateInstance (type);
		}

		/// <summary>
		/// Writes the settings now and again after each change of one of their properties.
		/// </summary>
		public void StartAutoSaveSettings (object settings)
		{
			SaveSettings (settings);
			((INotifyPropertyChanged)settings).PropertyChanged += (sender, e) => SaveSettings (sender);
		}

		void SaveSettings (object settings)
		{
			try
			{
				using (FileStream stream = File.Create (FilePath (settings.GetType ())))
					new XmlSerializer (settings.GetType ()).Serialize (stream, settings);
			}
			catch (Exception ex)
			{
				LogHelper.LogException (Logger, ex);
			}
		}
	}
}
