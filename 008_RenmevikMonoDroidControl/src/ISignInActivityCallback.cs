/*
 * Contract the Android Application object must implement: sign-in activities cast Application to
 * it to get the shared login view model, client info and authentication settings, and to navigate
 * back once sign-in ends.
 */
using Renmevik.ViewModel.Session;
using Renmevik.DCPSecurity.Base;

namespace Renmevik.MonoDroidControl
{
	public interface ISignInActivityCallback
	{
		#region Properties

		ILoginViewModel LoginViewModel { get; }

		#endregion Properties

		#region Properties

		ClientAppInfo ClientAppInfo { get; }

		string FacebookAppId { get; }

		bool CancelSignInAllowed { get; }

		bool AllowAnonymousLogin { get; }

		bool SignUpAllowed { get; }

		bool FacebookSignInAllowed { get; }

		AuthenticationConfiguration AuthenticationConfiguration { get; }

		#endregion Properties

		#region Methods

		void BackToMainActivity();

		void BackToPromoActivity();

		#endregion Methods
	}
}
