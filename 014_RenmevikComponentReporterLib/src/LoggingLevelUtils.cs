namespace Renmevik.Component.ReporterLib
{
    /// <summary>
    /// Provides utilities which can be used by any portion of the code base to check level handling.
    /// </summary>
    public class LoggingLevelUtils
    {
        #region PublicMethods

        /// <summary>
        /// Checks if a level should be logged based on the allowed level of logging.
        /// </summary>
        /// 
        /// <param name="currentLogLevel">The level of logging which is to be validated.</param>
        /// <param name="applicationLogLevel">The level of logging which is allowed.</param>
        /// 
        /// <returns>True if the current log level is allowed withing the applicable log level.
        /// Else false.</returns>
        public static bool MustLog(LoggingLevel currentLogLevel, LoggingLevel applicationLogLevel)
        {
            // A lower value is more severe. NoLogging (0) as the application level only passes
            // messages of level 0, and none of the Log* methods send those.
            return currentLogLevel <= applicationLogLevel;
        }
        #endregion
    }
}
