/*
 * Holds the cache and item factory shared by every part of GlobalCacheManager, and declares the
 * retrieval hooks a subclass must supply. The Load methods resolve references through
 * m_presenterDataGlobalCache, then pass the typed items and a createdNew flag to these hooks. The
 * hooks fetch data when required and raise the matching Notify methods.
 */
using System.Collections.Generic;
using Renmevik.Library.Base;
using Renmevik.Library.Web;

namespace Renmevik.Model.PresenterCommon
{
    public abstract partial class GlobalCacheManager : ICommonGlobalCacheManager
    {
        #region Member Variables
        protected ICommonPresenterDataGlobalCache m_presenterDataGlobalCache;
        protected ICommonPresenterItemFactory m_presenterItemFactory;
        #endregion

        #region abstract methods
        //To be overried and deal the LoadMatchIfDataRemoved Task
        protected abstract void RetrieveMatchIfRequiredAndNotify(PIMatch piMatch, object userState, bool createdNew);
        /// <summary>
        /// For the list hooks, createdNew is true when at least one item in the list was missing
        /// from the cache before the call.
        /// </summary>
        protected abstract void RetrieveMatchListIfRequiredAndNotify(List<PIMatch> piMatchs, object userState, bool createdNew);
        protected abstract void RetrieveSceneListIfRequiredAndNotify(List<PIScene> piScenes, object userState, bool createdNew);
        protected abstract void RetrieveSegmentListIfRequiredAndNotify(List<PISegment> piSegments, object userState, bool createdNew);
        protected abstract void RetrieveTaggingTemplateIfRequiredAndNotify(PITaggingTemplate piTaggingTemplate, object userState, bool createdNew);

        #endregion





    }  // class GlobalCacheManager
}  // namespace Renmevik.Model.PresenterCommon
