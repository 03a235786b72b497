/*
 * Gives the global cache manager a common presenter data cache.
 */
using Renmevik.Model.Presenter;

namespace Renmevik.Model.PresenterCommon
{
    public interface ICommonGlobalCacheManager : IGlobalCacheManager
    {
        ICommonPresenterDataGlobalCache CommonPresenterDataGlobalCache { get; }
    }
}
