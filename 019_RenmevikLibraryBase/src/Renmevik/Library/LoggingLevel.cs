namespace Renmevik.Library
{
    /// <summary>
    /// What the library logs.
    /// </summary>
    public enum LoggingLevel
    {
        Nothing,
        SoftErrors,
        SoftErrorsAndWarnings,
        AllErrors,
        AllErrorsAndWarnings,
    }
}
