/*
 * Builds the aggregated extension object attached to a given presenter item.
 */
using Renmevik.Common;

namespace Renmevik.Model.Presenter
{
    // PresenterItem extension factory
    public interface IPresenterItemExtensionFactory
    {
        IAggregatedObject CreateExtension(IPresenterItem presenterItem);
    } 
}
