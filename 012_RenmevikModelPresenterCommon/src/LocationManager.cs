using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.SessionCommon;

namespace Renmevik.Model.PresenterCommon
{
  /// <summary>
  /// Location manager class has been extends for global cache manager
  /// PIChannel and PICollection are used to fetch details in locations
  /// </summary>
  public class LocationManager : Renmevik.Model.SessionCommon.LocationManager, ILocationManager
  {
    #region Member Variable

    private IPresenterDataGlobalCache m_presenterDataGlobalCache;

    #endregion

    #region Constructors
    public LocationManager(IPresenterDataGlobalCache presenterDataGlobalCache)
    {
      m_presenterDataGlobalCache = presenterDataGlobalCache;
    }
    #endregion

    #region Public methods
    public IPresenterItemChannel GetCurrentChannel()
    {
      // A channel id of 0 means no current channel, and null is returned without touching the
      // cache.
      long channelId = m_locationContext.ChannelId;
      if (channelId != 0)
      {
        // FindOrCreate may add an empty entry to the cache as a side effect; a result of any other
        // type is treated as missing.
        IPresenterItem item = m_presenterDataGlobalCache.FindOrCreatePresenterItem(new DCPReference(channelId));
        if (item is IPresenterItemChannel)
        {
          return item as IPresenterItemChannel;
        }
      }

      return null;
    }

    //the PIChannelImpl and PICollectionImpl data structure which contain all the information is only in presenter
    //other structures in session doesn't have all the information of a colleciton, but during ICommonGlobalCacheManager.LoadSomething process
    //the collecitons will be updated and added to this cache.
    public IPresenterItemCollection GetCurrentCollection()
    {
      long channelId = m_locationContext.ChannelId;
      long collectionId = m_locationContext.CollectionId;
      // Both ids must be set; with either at 0 there is no current collection.
      if (channelId != 0 && collectionId != 0)
      {
        IPresenterItem item = m_presenterDataGlobalCache.FindOrCreatePresenterItem(new DCPReference(channelId, collectionId));
        if (item is IPresenterItemCollection)
        {
          return item as IPresenterItemCollection;
        }
      }

      return null;
    }
    #endregion
  }
}
