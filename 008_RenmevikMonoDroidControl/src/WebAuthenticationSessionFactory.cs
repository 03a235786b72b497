/*
 * Picks the login session type: the in-app sandboxed activity when running in a sandbox or when
 * credentials must be re-entered, and otherwise the shared browser session.
 */
using Android.Content;
using Renmevik.ViewModel.Session;

namespace Renmevik.MonoDroidControl
{
    public class WebAuthenticationSessionFactory
    {
        public static IBrowserAuthenticationSession CreateAuthenticationSession(bool inSandbox, bool forceCredentials, Context activityContext)
        {
            if (inSandbox || forceCredentials)
                return new SandboxedAuthenticationSession()
                {
                    ForceCredentials = forceCredentials,
                    ActivityContext = activityContext
                };
            else
                return new SharedAuthenticationSession();
        }
    }
}
