namespace Renmevik.DCPSecurity.Base
{
    /// <summary>
    /// The licence type granted for a sport. An empty Sport means a licence for no particular
    /// sport.
    /// </summary>
    public class LicenseSportInfo
    {
        public LicenseTypeInfo LicenseType { get; set; }
        public string Sport { get; set; }

        /// <summary>
        /// Whether a licence of this sport and type can be upgraded or downgraded online.
        /// </summary>
        public bool IsUpOrDowngradableOnlineFrom { get; set; }
    }
}
