using Renmevik.Library.Web;
using Renmevik.Library.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Creates an instance of a data retriever for data present on the Host Library.
    /// </summary>
    public interface ILibraryDataRetrieverFactory
    {
        /// <summary>
        /// Creates a <see cref="INavigationGroupListDataRetriever"/>.
        /// </summary>
        /// <returns>the instance of the <see cref="INavigationGroupListDataRetriever"/>.</returns>       
        INavigationGroupListDataRetriever CreateNavigationGroupListDataRetriever();

        /// <summary>
        /// Creates a <see cref="IFilterListDataRetriever"/>.
        /// </summary>
        /// <returns>the instance of the <see cref="IFilterListDataRetriever"/>.</returns>       
        IFilterListDataRetriever CreateFilterListDataRetriever();

        /// <summary>
        /// Creates a <see cref="IShareUrlDataRetriever"/>.
        /// </summary>
        /// <returns>the newly created instance.</returns>
        IShareUrlDataRetriever CreateShareUrlDataRetriever();

        /// <summary>
        /// Creates a <see cref="IChannelListDataRetriever"/>.
        /// </summary>
        /// <returns>the newly created instance.</returns>
        IChannelListDataRetriever CreateChannelListDataRetriever();

        /// <summary>
        /// Creates a <see cref="ICollectionListDataRetriever"/>.
        /// </summary>
        /// <returns>the newly created instance.</returns>
        ICollectionListDataRetriever CreateCollectionListDataRetriever();
        
        /// <summary>
        /// Creates a <see cref="IChannelKeywordTemplateDataRetriever"/>.
        /// </summary>
        /// <returns>the newly created instance.</returns>
        IChannelKeywordTemplateDataRetriever CreateChannelKeywordTemplateDataRetriever();
    }
}
