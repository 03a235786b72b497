namespace Renmevik.Common.Statistics
{
    /// <summary>
    /// Tells the web site which application, edition and version sent the user there.
    /// </summary>
    public class AppTrackingInfoBase
    {
        public AppTrackingInfoBase(StatisticsAppType appType)
        {
            AppType = appType;
        }

        public StatisticsAppType AppType { get; private set; }

        public string Edition { get; set; }

        public string AppVersion { get; set; }

        /// <summary>
        /// The query string form: app type, edition and version, escaped.
        /// </summary>
        public string ToQueryString()
        {
            return "app=" + AppType + "&edition=" + System.Uri.EscapeDataString(Edition ?? "") + "&version=" + System.Uri.EscapeDataString(AppVersion ?? "");
        }
    }
}
