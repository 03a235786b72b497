using Renmevik.DCPSecurity.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the result of an activation creation.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="result">The activation result.</param>
    public delegate void CreateActivationResultHandler(object sender, CreateActivationResult result);
}
