namespace Renmevik.Model.Session
{
    /// <summary>
    /// The media schemes.
    /// </summary>
    public static class MediaSchemes
    {
        /// <summary>
        /// the content scheme.
        /// </summary>
        public static string ContentScheme = "content";

        /// <summary>
        /// the http scheme.
        /// </summary>
        public static string HttpScheme = "http";

        /// <summary>
        /// the https scheme.
        /// </summary>
        public static string HttpsScheme = "https";

        /// <summary>
        /// the buffer scheme.
        /// </summary>
        public static string BufferScheme = "buffer";
    }
}
