using IdentityModel.OidcClient.Browser;
using Renmevik.Library.Web;

namespace Renmevik.ViewModel.Session
{
	/// <summary>
	/// Creates the OpenID Connect clients of the configured providers; the browser and the
	/// configuration are set before each client is created.
	/// </summary>
	public static class OidcIdentityClientFactory
	{
		public static IBrowser WebAuthenticator { get; set; }

		public static AuthenticationConfiguration Configuration { get; set; }

		public static OidcIdentityClient CreateOidcIdendityClient (AuthenticationIdentityProviderEnum idp)
		{
			return new OidcIdentityClient (idp, Configuration.GetProviderSetting (idp.ToString ()) as OidcIdentityProviderSettings, WebAuthenticator);
		}
	}
}
