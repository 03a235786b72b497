/*
 * Extends the session-level edition context factory with two methods that build an EditionContext
 * for either a match or a channel.
 */
using Renmevik.Library.Web;

namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// The PresenterItems modification interface
    /// </summary>
    public interface IEditionContextFactory : Session.IEditionContextFactory
    {
        EditionContext CreateMatchEditionContext(IPresenterItemMatch match);
        EditionContext CreateChannelEditionContext(IPresenterItemChannel channel);
    }
}
