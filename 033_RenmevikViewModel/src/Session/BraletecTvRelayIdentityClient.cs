using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Renmevik.Library.Web;
using Renmevik.Model.Session;
using Renmevik.Model.WebSession;

namespace Renmevik.ViewModel.Session
{
	/// <summary>
	/// Signs in through the platform's relay page: the browser session opens the page, the user
	/// signs in (or up) there, and the page sends the browser back to CallbackUrl with the
	/// account's automatic login id ("al").
	/// </summary>
	public class BraletecTvRelayIdentityClient
	{
		private const string RELAY_PAGE = "/relay/signin";
		private const string AUTOMATIC_LOGIN_ID_PARAM = "al";

		private readonly bool m_isProduction;

		public BraletecTvRelayIdentityClient (bool isProduction)
		{
			m_isProduction = isProduction;
		}

		/// <summary>
		/// The address the relay page sends the browser back to; the application registers it.
		/// </summary>
		public static string CallbackUrl { get; set; }

		public IBrowserAuthenticationSession BrowserSession { get; set; }

		public Task<string> UniversalAuthenticateAsync (Guid productCode, bool signUp)
		{
			return AuthenticateAsync ("product=" + productCode.ToString ("D") + "&signup=" + (signUp ? "true" : "false"), null);
		}

		public Task<string> SocialAuthenticateAsync (AuthenticationIdentityProviderEnum provider, object activityContext)
		{
			return AuthenticateAsync ("provider=" + provider.ToString (), activityContext);
		}

		/// <summary>
		/// Without an organisation the relay page lets the user choose one.
		/// </summary>
		public Task<string> OrganisationAuthenticateAsync (string organisation, object activityContext)
		{
			return AuthenticateAsync ("organisation=" + Uri.EscapeDataString (organisation ?? string.Empty), activityContext);
		}

		/// <summary>
		/// The automatic login id the relay returned, or null when it returned none. A cancelled
		/// session throws TaskCanceledException.
		/// </summary>
		private async Task<string> AuthenticateAsync (string query, object activityContext)
		{
			string server = m_isProduction ? WebServiceClient.ServerBaseUrl : DefaultServer.DevelopmentUrl;
			Uri target = new Uri (server.TrimEnd ('/') + RELAY_PAGE + "?" + query + "&redirect_uri=" + Uri.EscapeDataString (CallbackUrl));
			IDictionary<string, string> properties = await BrowserSession.RunAuthenticationSession (target, new Uri (CallbackUrl), activityContext);
			string automaticLoginId;
			return properties != null && properties.TryGetValue (AUTOMATIC_LOGIN_ID_PARAM, out automaticLoginId) ? automaticLoginId : null;
		}
	}
}
