/*
 * Runs logins through the platform WebAuthenticator in a shared, non-ephemeral browser session.
 * RunAuthenticationSession returns the callback values as a dictionary. InvokeAsync, the browser
 * hook used by the OIDC client, turns them back into a callback URL. Both cut each value at its
 * first '#'.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IdentityModel.Client;
using IdentityModel.OidcClient.Browser;
using Microsoft.Maui.Authentication;

namespace Renmevik.MonoDroidControl;

public class SharedAuthenticationSession : Renmevik.ViewModel.Session.IBrowserAuthenticationSession, IBrowser
{
    public async Task<IDictionary<string, string>> RunAuthenticationSession(Uri targetUri, Uri callbackUri, object clientdata)
    {
        var options = new WebAuthenticatorOptions()
        {
            Url = targetUri,
            CallbackUrl = callbackUri,
            PrefersEphemeralWebBrowserSession = false
        };

        WebAuthenticatorResult result;

        // A user cancel comes back as TaskCanceledException, which this method passes on to the
        // caller rather than catching.
        result = await WebAuthenticator.Default.AuthenticateAsync(options);

        return result.Properties.ToDictionary(kvp => kvp.Key, kvp => kvp.Value.Split('#')[0]);
    }

    public async Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = default)
    {
        try
        {
            var wao = new WebAuthenticatorOptions()
            {
                Url = new Uri(options.StartUrl),
                CallbackUrl = new Uri(options.EndUrl),
                PrefersEphemeralWebBrowserSession = false
            };

            var response = await WebAuthenticator.Default.AuthenticateAsync(wao);

            // Needed to split the response into the token and the state see https://github.com/openiddict/openiddict-core/issues/1246

            foreach (var item in response.Properties)
            {
                response.Properties[item.Key] = item.Value.Split('#')[0];
            }

            // Rebuilds EndUrl with the cleaned values as its query string; for example, code=abc
            // gives EndUrl?code=abc, which the OIDC client then parses as the redirect.
            var result = new RequestUrl(options.EndUrl).Create(new Parameters(response.Properties!));

            return new BrowserResult
            {
                Response = result,
                ResultType = BrowserResultType.Success
            };
        }
        catch (TaskCanceledException)
        {
            // Only cancellation is turned into a result here; any other exception from
            // AuthenticateAsync still reaches the caller.
            return new BrowserResult
            {
                ResultType = BrowserResultType.UserCancel,
                ErrorDescription = "Login canceled by the user."
            };
        }
    }
}
