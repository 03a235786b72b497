/*
 * Runs a login in the app's own authentication activity: it passes the stored context and
 * force-credentials flag on, waits for the callback, and returns the callback's query values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;

namespace Renmevik.MonoDroidControl;

public class SandboxedAuthenticationSession : Renmevik.ViewModel.Session.IBrowserAuthenticationSession
{
    public bool ForceCredentials
    {
        get;set;
    }

    /// <summary>
    /// Must be set before RunAuthenticationSession is called, because the login activity is started
    /// from it.
    /// </summary>
    public Context ActivityContext { get; set; }

    public async Task<IDictionary<string, string>> RunAuthenticationSession(Uri targetUri, Uri callbackUri, object clientdata)
    {
        SandboxWebAuthenticatorResult result;

        result = await SanboxWebAuthenticator.AuthenticateAsync(targetUri, callbackUri, ActivityContext, ForceCredentials);

        // Example: a value "abc#_=_" becomes "abc"; a value without '#' is kept whole.
        return result.Properties.ToDictionary(kvp => kvp.Key, kvp => kvp.Value.Split('#')[0]);
    }
}
