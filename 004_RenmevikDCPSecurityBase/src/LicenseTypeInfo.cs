namespace Renmevik.DCPSecurity.Base
{
    /// <summary>
    /// Kind of licence, referenced by LicenseSportInfo and InAppProductInfo.
    /// </summary>
    public class LicenseTypeInfo
    {
    }
}
