namespace Renmevik.Component.ReporterLib
{
    /// <summary>
    /// Provides an object-oriented interface towards construction of logger objects.
    /// </summary>
    /// 
    /// <remarks>
    /// It is better to construct the objects via this factory rather than directly. This would reduce
    /// the dependancy of code on internal working of the objects and the constructors. If something
    /// needs to be changed, example constructor signature of a logging class,
    /// it can be easily done here without touching the code which uses it all over the code base.
    /// </remarks>
    /// 
    public class ReporterLibFactory
    {
        /// <summary>
        /// Creates an object which implements the <see cref="IComponentLogger"/> interface.
        /// </summary>
        /// 
        /// <param name="loggingLevel">To log only a specific level and above please set the param
        /// accordingly. <see cref="LoggingLevel.NoLogging"/> is utmost restrictive.</param>
        /// 
        /// <returns>Object which implements the <see cref="IComponentLogger"/> class.</returns>
        public static IComponentLogger CreateComponentLogger(LoggingLevel loggingLevel)
        {
            // ComponentLogger.Log does nothing, so this logger filters by level and finds the
            // caller but writes nowhere unless a subclass overrides Log.
            return new ComponentLogger(loggingLevel);
        }

        /// <summary>
        /// Creates an object which implements the <see cref="IFileComponentLogger"/> interface.
        /// </summary>
        /// 
        /// <remarks>
        /// This type of logger is preferred when you want all members to be logged.
        /// </remarks>
        /// 
        /// <param name="loggingLevel">To log only a specific level and above please set the param
        /// accordingly. <see cref="LoggingLevel.NoLogging"/> is utmost restrictive.
        /// </param>
        /// 
        /// <param name="fileName">Name of the log file prefix to be used for logging into. The file
        /// is created under the temporary directory.</param>
        /// 
        /// <returns>Object which implements the <see cref="IFileComponentLogger"/> class.</returns>
        public static IFileComponentLogger CreateFileComponentLogger(LoggingLevel loggingLevel, string fileName)
        {
            // The constructor touches the disk: it creates the log folder, deletes older files
            // that share this prefix, and opens a new file. Any IO failure comes out of this call.
            return new FileComponentLogger(loggingLevel, fileName);
        }
    }
}
