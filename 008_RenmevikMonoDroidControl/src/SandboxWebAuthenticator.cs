using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Renmevik.Library.Common;
using Android.Content;
using Renmevik.Library.Web;
using Renmevik.MonoDroidControl.Activities;
using System.Collections.Specialized;

namespace Renmevik.MonoDroidControl;

/// <summary>
/// Bridges the in-app login activity to an awaitable task. State is static, so only one sandboxed
/// login can be pending at a time; starting a new one replaces the previous task source and
/// callback.
/// </summary>
public class SanboxWebAuthenticator
{
	private static Uri _callbackUrl;
	private static TaskCompletionSource<SandboxWebAuthenticatorResult> _tcsResponse;

	/// <summary>
	/// Called for each URL the login page navigates to; returns true when the URL is the callback
	/// and the login has completed.
	/// </summary>
	internal static bool Resume(string url)
	{
		if (!IsCallbackUrl(url))
		{
			return false;
		}

		var result = new SandboxWebAuthenticatorResult(url);
		// Only the first callback of a login completes it.
		_tcsResponse.TrySetResult(result);

		return true;
	}

	/// <summary>
	/// Does nothing once the pending login has completed.
	/// </summary>
	internal static void Cancel() => _tcsResponse?.TrySetCanceled();

	internal static bool IsCallbackUrl(string? url)
	{
		// not a valid URL so just exit
		if (string.IsNullOrEmpty(url))
			return false;

		// the url doesn't match what we are looking for, so just exit
		if (!url.Contains(_callbackUrl.AbsoluteUri.TrimEnd('/'), StringComparison.InvariantCultureIgnoreCase))
			return false;

		return true;
	}

	internal static async Task<SandboxWebAuthenticatorResult> AuthenticateAsync(Uri url, Uri callbackUrl, Context context, bool forceCredentials = false)
	{
		// Task source and callback must be set before the activity starts, because Resume may be
		// called as soon as the page loads.
		_tcsResponse = new TaskCompletionSource<SandboxWebAuthenticatorResult>();
		_callbackUrl = callbackUrl;

        Intent webAuthIntent = new Intent(context, typeof(SandboxWebAuthenticatorActivity));
		webAuthIntent.PutExtra(SandboxWebAuthenticatorActivity.AuthorityUrlKey, url.ToString());
        webAuthIntent.PutExtra(SandboxWebAuthenticatorActivity.CallbackUrlKey, callbackUrl.ToString());
        webAuthIntent.PutExtra(SandboxWebAuthenticatorActivity.ForceCredentialsKey, forceCredentials);

        context.StartActivity(webAuthIntent);
		// Wait for OAuth to return a result
		var result = await _tcsResponse.Task;

		return result;
	}
}

public class SandboxWebAuthenticatorResult
{
	public Dictionary<string, string> Properties { get; set; } = [];

    /// <summary>
    /// Collects the callback's query parameters; a repeated key keeps whatever single value the
    /// collection returns for it.
    /// </summary>
    public SandboxWebAuthenticatorResult(string url)
	{
        var query = WebQueryStringParser.GetUrlQueryString(url);
        NameValueCollection queryStringparams = WebQueryStringParser.GetQueryStringParams(query, true);
        foreach (string key in queryStringparams)
            Properties[key] = queryStringparams[key];
    }
}
