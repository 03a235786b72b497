using System;
using System.ComponentModel;
using System.Windows.Input;
using Renmevik.DCPSecurity.Base;
using Renmevik.Model.Session;

namespace Renmevik.ViewModel.Session
{
	/// <summary>
	/// Signs the user in (password, automatic login id from the relay, external provider) and out,
	/// and tells how the last attempt went.
	/// </summary>
	public interface ILoginViewModel : INotifyPropertyChanged, IDisposable
	{
		ISessionContext SessionContext { get; }

		string UserName { get; set; }

		string Password { get; set; }

		string AutomaticLoginId { get; set; }

		ClientAppInfo ClientAppInfo { get; set; }

		ILoginSettings LoginSettings { get; set; }

		int AccountId { get; }

		bool IsUserLoggedIn { get; }

		bool IsAnonymouslyLoggedIn { get; }

		bool IsRetrievingToken { get; }

		bool HasLoginFailed { get; }

		bool HasLogoutFailed { get; }

		bool CanTryLogin { get; }

		bool CanLogout { get; }

		CreateSecurityTokenOperationStatusEnum LoginResponse { get; }

		Exception LoginFailedException { get; }

		ICommand TryLoginCommand { get; }

		void TryLogin ();

		void TryAutomaticLogin (bool isProduction);

		void TryExternalLogin (ExternalLoginInfo externalLoginInfo);

		void Logout ();
	}
}
