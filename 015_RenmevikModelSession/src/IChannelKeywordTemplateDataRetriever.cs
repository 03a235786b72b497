using System.Threading.Tasks;

using Renmevik.LibraryCore.WebServices;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Channel keyword tree template data retriever.
    /// </summary>
    public interface IChannelKeywordTemplateDataRetriever
    {
        /// <summary>
        /// Retrieves a template keyword tree for the specified channel id.
        /// </summary>
        /// <param name="poolId">The channel id.</param>        
        /// <param name="sessionManager">The session manager.</param>
        /// <returns>The keyword templates uploader information.</returns>
        Task<KeywordTemplatesUploaderInfo> RetrieveKeywordTemplateAsync(long poolId, ISessionManager sessionManager);
    }
}
