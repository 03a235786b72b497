using System;
using System.Collections.Specialized;
using Renmevik.Library.Base;

namespace Renmevik.Library.Common
{
    /// <summary>
    /// Reads the query string of web links. A content is named by the parameter "ref", its
    /// reference in path form (pool/collection/match/scene/segment).
    /// </summary>
    public static class WebQueryStringParser
    {
        public const string CONTENT_REFERENCE_PARAM = "ref";

        /// <summary>
        /// The part between '?' and '#', or an empty string.
        /// </summary>
        public static string GetUrlQueryString(string url)
        {
            int start = url.IndexOf('?');
            if (start < 0)
            {
                return string.Empty;
            }
            int end = url.IndexOf('#', start);
            return end < 0 ? url.Substring(start + 1) : url.Substring(start + 1, end - start - 1);
        }

        public static NameValueCollection GetQueryStringParams(string query, bool urlDecode)
        {
            NameValueCollection result = new NameValueCollection();
            foreach (string pair in query.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int equal = pair.IndexOf('=');
                string key = equal < 0 ? pair : pair.Substring(0, equal);
                string value = equal < 0 ? string.Empty : pair.Substring(equal + 1);
                result[urlDecode ? Uri.UnescapeDataString(key) : key] = urlDecode ? Uri.UnescapeDataString(value.Replace('+', ' ')) : value;
            }
            return result;
        }

        /// <summary>
        /// The content the link names, or null when it names none.
        /// </summary>
        public static DCPReference GetDCPRefFromUrlParam(string url)
        {
            string value = GetQueryStringParams(GetUrlQueryString(url), true)[CONTENT_REFERENCE_PARAM];
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            string[] parts = value.Split('/');
            long[] levels = new long[5];
            for (int i = 0; i < parts.Length && i < levels.Length; i++)
            {
                if (!long.TryParse(parts[i], out levels[i]))
                {
                    return null;
                }
            }
            return new DCPReference(levels[0], levels[1], levels[2], levels[3], levels[4]);
        }
    }
}
