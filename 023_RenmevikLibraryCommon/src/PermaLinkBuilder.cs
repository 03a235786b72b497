/*
 * Builds absolute links on one of two site roots, chosen once per instance: a content link
 * carrying the reference in path form, or an account page link carrying app tracking data.
 */
using Renmevik.Library.Base;

namespace Renmevik.Library.Common
{
    /// <summary>
    /// Builds the lasting web links of contents, on the production or the development web site.
    /// </summary>
    public class PermaLinkBuilder
    {
        /// <summary>
        /// Static and writable, so a change here affects every builder.
        /// </summary>
        public static string WebSiteUrl = "https://web.example";
        public static string DevelopmentWebSiteUrl = "https://webdev.example";

        private readonly bool m_useDevelopmentMode;

        public PermaLinkBuilder(bool useDevelopmentMode)
        {
            m_useDevelopmentMode = useDevelopmentMode;
        }

        public string BuildPermaLink(DCPReference contentReference)
        {
            string site = m_useDevelopmentMode ? DevelopmentWebSiteUrl : WebSiteUrl;
            return site + "/content?" + WebQueryStringParser.CONTENT_REFERENCE_PARAM + "=" + contentReference.ToPathStringForm();
        }

        public string BuildPermaLink(PermaLinkTarget target, Renmevik.Common.Statistics.AppTrackingInfoBase appTrackingInfo)
        {
            string site = m_useDevelopmentMode ? DevelopmentWebSiteUrl : WebSiteUrl;
            // The enum name is lowercased for the path, so Renew gives /account/renew followed by
            // the tracking query string.
            return site + "/account/" + target.ToString().ToLowerInvariant() + "?" + appTrackingInfo.ToQueryString();
        }
    }
}
