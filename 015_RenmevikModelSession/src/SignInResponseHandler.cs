using Renmevik.DCPSecurity.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the response to a web sign-in request.
    /// </summary>
    public delegate void SignInResponseHandler(object sender, SignInResponse response);
}
