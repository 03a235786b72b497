using System.Runtime.Serialization;
using Renmevik.ViewModel.Session;

namespace Renmevik.ViewModel
{
	/// <summary>
	/// Login settings stored with a version that Validate checks when they are read back.
	/// </summary>
	public interface IVersionableLoginSettings : ILoginSettings, ISerializable
	{
		string Version { get; set; }

		void Validate ();
	}
}
