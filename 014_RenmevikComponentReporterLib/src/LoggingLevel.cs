namespace Renmevik.Component.ReporterLib
{
    /// <summary>
    /// Defines all the logging levels needed
    /// Similar to the ones defined in VS
    /// </summary>
    public enum LoggingLevel
    {
        /// <summary>
        /// MustLog depends on this numeric order, so a new level has to be placed by its value.
        /// </summary>
        NoLogging = 0,
        Error = 1,
        Warning = 2,
        Information = 3,
        Verbose = 4,
        None = NoLogging,
        Important = Error,
        Info = Information
    }
}
