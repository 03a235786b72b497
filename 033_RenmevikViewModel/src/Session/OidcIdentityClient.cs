using System;
using System.Security.Claims;
using System.Threading.Tasks;
using IdentityModel.OidcClient;
using IdentityModel.OidcClient.Browser;
using Renmevik.DCPSecurity.Base;
using Renmevik.Library.Web;

namespace Renmevik.ViewModel.Session
{
	/// <summary>
	/// Signs the user in with one OpenID Connect provider and fills the external login
	/// information from the identity it returns.
	/// </summary>
	public class OidcIdentityClient
	{
		private readonly AuthenticationIdentityProviderEnum m_provider;
		private readonly OidcClient m_client;

		public OidcIdentityClient (AuthenticationIdentityProviderEnum provider, OidcIdentityProviderSettings settings, IBrowser browser)
		{
			m_provider = provider;
			m_client = new OidcClient (new OidcClientOptions ()
			{
				Authority = settings.Authority,
				ClientId = settings.ClientId,
				RedirectUri = settings.RedirectUri,
				Scope = "openid email",
				Browser = browser
			});
		}

		/// <summary>
		/// False when the user gave up or the provider refused.
		/// </summary>
		public async Task<bool> AuthenticateAsync (ExternalLoginInfo info)
		{
			LoginResult result = await m_client.LoginAsync (new LoginRequest ());
			if (result.IsError)
			{
				return false;
			}
			info.ProviderName = (ExternalLoginProviderEnum)Enum.Parse (typeof (ExternalLoginProviderEnum), m_provider.ToString (), true);
			info.UserId = result.User.FindFirst ("sub")?.Value;
			info.UserEmail = result.User.FindFirst ("email")?.Value;
			return true;
		}
	}
}
