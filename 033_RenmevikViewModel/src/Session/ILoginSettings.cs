using System.ComponentModel;

namespace Renmevik.ViewModel.Session
{
	/// <summary>
	/// What is remembered of the user's sign-in: credentials, automatic login and the default
	/// publishing destination.
	/// </summary>
	public interface ILoginSettings : INotifyPropertyChanged
	{
		string Username { get; set; }

		string Password { get; set; }

		string AutomaticLoginId { get; set; }

		long DefaultChannel { get; set; }

		long DefaultCollection { get; set; }
	}
}
