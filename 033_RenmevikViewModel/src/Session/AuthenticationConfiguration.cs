using System.Collections.Generic;
using Renmevik.Library.Web;

namespace Renmevik.ViewModel.Session
{
	/// <summary>
	/// The identity providers the application offers, one dictionary key each (the provider name,
	/// or RenmevikKey for the platform's own sign-in).
	/// </summary>
	public class AuthenticationConfiguration
	{
		public const string RenmevikKey = "Renmevik";
		public const string OrganisationKey = "Organisation";

		private readonly Dictionary<string, object> m_providers;

		public AuthenticationConfiguration (Dictionary<string, object> providers)
		{
			m_providers = providers ?? new Dictionary<string, object> ();
		}

		public bool UseSandoxSession { get; set; }

		public bool ForceCredentials { get; set; }

		public bool HasRenmevikSignIn
		{
			get { return m_providers.ContainsKey (RenmevikKey); }
		}

		public bool HasOrganisationIdentityProvider
		{
			get { return m_providers.ContainsKey (OrganisationKey); }
		}

		public bool HasAnySocialIdentityProvider
		{
			get
			{
				return HasSocialIdentityProvider (AuthenticationIdentityProviderEnum.Facebook) || HasSocialIdentityProvider (AuthenticationIdentityProviderEnum.Microsoft)
					|| HasSocialIdentityProvider (AuthenticationIdentityProviderEnum.Google);
			}
		}

		public bool HasSocialIdentityProvider (AuthenticationIdentityProviderEnum provider)
		{
			return m_providers.ContainsKey (provider.ToString ());
		}

		/// <summary>
		/// The value given for a provider key (its client id for an OIDC provider).
		/// </summary>
		public object GetProviderSetting (string key)
		{
			object value;
			return m_providers.TryGetValue (key, out value) ? value : null;
		}
	}
}
