namespace Renmevik.Model.Session
{
    /// <summary>
    /// Defines some information related to the server
    /// </summary>
    public class DefaultServer
    {
        /// <summary>
        /// Only the host name is stored; the public properties always prepend the https scheme to
        /// it.
        /// </summary>
        private static string ProductionUrlDomain = "wsmobile.example";
        private static string DevelopmentUrlDomain = "wsmobiledev.example";

        /// <summary>
        /// Returns the protocol + server domain for the production server
        /// </summary>
        public static string ProductionUrl
        {
            get
            {
                return "https://" + ProductionUrlDomain;
            }
        }

        /// <summary>
        /// Returns the protocol + server domain for the dev server
        /// </summary>
        public static string DevelopmentUrl
        {
            get
            {
                return "https://" + DevelopmentUrlDomain;
            }
        }

        public static bool IsDevelopmentUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }

            // Substring match, so any URL that contains the development host anywhere counts,
            // whatever its scheme or path.
            return url.Contains(DevelopmentUrlDomain);
        }
    }
}
