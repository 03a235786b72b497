/*
 * Groups the services reached through one presenter context: location, global cache, retriever and
 * updater factories, keyword managers, edition contexts and an internal item helper. These sit on
 * top of the session context and change notification.
 */
using Renmevik.Common;
using Renmevik.Model.Session;
using System.ComponentModel;

namespace Renmevik.Model.Presenter
{
    public interface IPresenterContext : INotifyPropertyChanged, ISessionContext
    {
        ILocationManager LocationManager { get; }
        IGlobalCacheManager GlobalCacheManager { get; }
        IPresenterItemRetrieverFactory PresenterItemRetrieverFactory { get; }
        IDataUpdaterFactory DataUpdaterFactory { get; }
        IKeywordManagerHolder KeywordManagerHolder { get; }

        IEditionContextFactory EditionContextFactory { get; }
        IPIHelperInternal PIHelperInternal { get; }
    }
}
