namespace Renmevik.ViewModel.Session
{
	/// <summary>
	/// What the application registered with an OpenID Connect provider: the value of the
	/// provider's key in the authentication configuration.
	/// </summary>
	public class OidcIdentityProviderSettings
	{
		public string Authority { get; set; }

		public string ClientId { get; set; }

		public string RedirectUri { get; set; }
	}
}
