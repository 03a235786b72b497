using Renmevik.Library.Web;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Model for edition context creation that is intended to be autonomous.
    /// </summary>
    public interface IEditionContextFactory
    {
        /// <summary>
        /// Creates the session edition context
        /// </summary>
        /// <returns>the session edition context instance</returns>
        EditionContext CreateSessionEditionContext();
    }
}
