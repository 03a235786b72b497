namespace Renmevik.Common.Statistics
{
    /// <summary>
    /// The kind of application a tracked visit comes from.
    /// </summary>
    public enum StatisticsAppType
    {
        Native,
        Web
    }
}
