/*
 * Writes and edits links in the forms WebLinkParser reads back: the context bookmark, a swapped
 * content reference, and an embed preview link on the server given at construction.
 */
using System.Globalization;
using Renmevik.Library.Base;

namespace Renmevik.Library.Common
{
    /// <summary>
    /// Builds and edits web links of a server. The application context travels in the link's
    /// bookmark: "#ctx=channel.view.collection[.player content reference]".
    /// </summary>
    public class WebLinkBuilder
    {
        public const string CONTEXT_BOOKMARK = "#ctx=";

        private readonly string m_server;

        public WebLinkBuilder(string server)
        {
            m_server = server;
        }

        public string AppendApplicationContextBookmark(string url, IApplicationContext applicationContext)
        {
            // Any existing bookmark is cut, so a link that already has a context is rewritten
            // rather than extended.
            int bookmark = url.IndexOf('#');
            if (bookmark >= 0)
            {
                url = url.Substring(0, bookmark);
            }
            long collectionId = applicationContext.ContentContext != null && applicationContext.ContentContext.ContentCollectionId.HasValue ? applicationContext.ContentContext.ContentCollectionId.Value : 0L;
            // Example: channel 12, PlayerView and collection 34 give "12.1.34"; the view mode goes
            // as its number, and a missing collection is written as 0, which the parser reads back
            // as no collection.
            string context = string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}", applicationContext.ChannelId, (int)applicationContext.ViewMode, collectionId);
            if (applicationContext.PlayerContext != null && applicationContext.PlayerContext.PlayerContentReference != null)
            {
                // The reference goes last because the parser splits into at most four parts, so it
                // stays in one part.
                context += "." + applicationContext.PlayerContext.PlayerContentReference.ToPathStringForm();
            }
            return url + CONTEXT_BOOKMARK + context;
        }

        public string ReplaceContentRefQueryUrl(string url, DCPReference oldContentRef, DCPReference newContentRef)
        {
            string param = WebQueryStringParser.CONTENT_REFERENCE_PARAM + "=";
            // Plain text replacement of the "ref=" pair; when the old reference is absent, the
            // link comes back unchanged.
            return url.Replace(param + oldContentRef.ToPathStringForm(), param + newContentRef.ToPathStringForm());
        }

        public string BuildEmbedPreviewUrl(string embedCodeIdentifier, int width, int height)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}/embed/{1}?width={2}&height={3}", m_server, System.Uri.EscapeDataString(embedCodeIdentifier), width, height);
        }
    }
}
