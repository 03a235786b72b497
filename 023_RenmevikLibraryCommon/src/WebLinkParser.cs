/*
 * Reads one link given at construction and parses it again on each call. It detects short links,
 * takes the application context from the "#ctx=" bookmark or else from the "ref" query parameter,
 * and builds a limited-access grant that needs both "access" and "ref". It undoes WebLinkBuilder's
 * bookmark format and uses WebQueryStringParser to read queries.
 */
using System;
using System.Globalization;
using Renmevik.DCPSecurity.Base;
using Renmevik.Library.Base;

namespace Renmevik.Library.Common
{
    /// <summary>
    /// Reads a web link: a short link ("/s/name"), or a content link with its reference, its
    /// limited-access grant ("access") and its application context bookmark.
    /// </summary>
    public class WebLinkParser
    {
        public const string ACCESS_PARAM = "access";
        private const string SHORT_PATH = "/s/";

        private readonly string m_url;

        public WebLinkParser(string url)
        {
            m_url = url;
        }

        public bool IsRenmevikShortUrl
        {
            get
            {
                Uri uri;
                // True only for an absolute link whose path has something after "/s/"; a bare
                // "/s/" gives false.
                return Uri.TryCreate(m_url, UriKind.Absolute, out uri) && uri.AbsolutePath.StartsWith(SHORT_PATH) && uri.AbsolutePath.Length > SHORT_PATH.Length;
            }
        }

        public string ShortName
        {
            // Call only when IsRenmevikShortUrl is true, because new Uri throws on a relative
            // link; slashes are trimmed, so "/s/abc/" gives "abc".
            get { return new Uri(m_url).AbsolutePath.Substring(SHORT_PATH.Length).Trim('/'); }
        }

        /// <summary>
        /// True when the link names a content or a context the applications can open.
        /// </summary>
        public bool MustBeHandledByApps
        {
            get { return GetApplicationContext() != null; }
        }

        public IApplicationContext GetApplicationContext()
        {
            int bookmark = m_url.IndexOf(WebLinkBuilder.CONTEXT_BOOKMARK, StringComparison.Ordinal);
            if (bookmark >= 0)
            {
                // The split keeps at most four parts so the player reference stays whole;
                // "12.1.34" gives channel 12, PlayerView, collection 34 and no player.
                string[] parts = m_url.Substring(bookmark + WebLinkBuilder.CONTEXT_BOOKMARK.Length).Split(new char[] { '.' }, 4);
                long channelId, collectionId;
                int viewMode;
                if (parts.Length >= 3 && long.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out channelId) &&
                    int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out viewMode) &&
                    long.TryParse(parts[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out collectionId))
                {
                    PlayerContext player = null;
                    if (parts.Length == 4)
                    {
                        // The reference is wrapped as a "?ref=" query so the shared query reader
                        // parses it; an unreadable one leaves the player context holding a null
                        // reference.
                        player = new PlayerContext { PlayerContentReference = WebQueryStringParser.GetDCPRefFromUrlParam("?" + WebQueryStringParser.CONTENT_REFERENCE_PARAM + "=" + parts[3]) };
                    }
                    return new ApplicationContext(channelId, (ApplicationMode.ViewModeEnum)viewMode, new ContentContext(collectionId != 0 ? collectionId : (long?)null), player);
                }
            }
            // A missing or malformed bookmark falls through to here: the reference's pool becomes
            // the channel, shown in content view with no player, and collection 0 means no
            // collection.
            DCPReference reference = WebQueryStringParser.GetDCPRefFromUrlParam(m_url);
            if (reference == null)
            {
                return null;
            }
            return new ApplicationContext(reference.PoolId, ApplicationMode.ViewModeEnum.ContentView, new ContentContext(reference.CollectionId != 0 ? reference.CollectionId : (long?)null), null);
        }

        /// <summary>
        /// The limited-access grant the link carries for its collection, or null.
        /// </summary>
        public LimitedAccessRequest GetLimitedAccessRequest()
        {
            string access = WebQueryStringParser.GetQueryStringParams(WebQueryStringParser.GetUrlQueryString(m_url), true)[ACCESS_PARAM];
            DCPReference reference = WebQueryStringParser.GetDCPRefFromUrlParam(m_url);
            Guid accessId;
            // A missing "access" value reads as null and fails the Guid parse, and a link without
            // a readable "ref" also gives null.
            if (reference == null || !Guid.TryParse(access, out accessId))
            {
                return null;
            }
            return new LimitedAccessRequest { AccessId = accessId, CollectionId = reference.CollectionId };
        }
    }
}
