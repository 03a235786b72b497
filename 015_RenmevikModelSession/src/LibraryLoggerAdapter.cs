namespace Renmevik.Model.Session
{
    /// <summary>
    /// Adapts a Reporter's IComponentLogger into a Library's IExternalLogger
    /// </summary>
    public class LibraryLoggerAdapter : Library.IExternalLogger
    {
        /// <summary>
        /// Passed to every Reporter call as the number of stack frames to skip; zero skips none.
        /// </summary>
        private const int skipFramesCount = 0;

        /// <summary>
        /// Gets the current LoggingLevel
        /// </summary>
        public Library.LoggingLevel Level
        {
            get
            {
                // With no Reporter logger attached the Library is told to log nothing, matching
                // the silent returns in the Log methods.
                if (this.ComponentLogger == null)
                {
                    return Library.LoggingLevel.Nothing;
                }

                // Reporter levels map onto Library levels by hand; a Reporter level missing from
                // this switch falls back to logging nothing.
                switch (this.ComponentLogger.InternalLoggingLevel)
                {
                    case Component.ReporterLib.LoggingLevel.Info:
                        return Library.LoggingLevel.SoftErrors;

                    case Component.ReporterLib.LoggingLevel.Verbose:
                        return Library.LoggingLevel.AllErrorsAndWarnings;

                    case Component.ReporterLib.LoggingLevel.None:
                        return Library.LoggingLevel.Nothing;

                    case Component.ReporterLib.LoggingLevel.Important:
                        return Library.LoggingLevel.AllErrors;

                    case Component.ReporterLib.LoggingLevel.Warning:
                        return Library.LoggingLevel.SoftErrorsAndWarnings;

                    default:
                        return Library.LoggingLevel.Nothing;
                }
            }
        }

        /// <summary>
        /// Gets or sets the real logger from Reporter
        /// </summary>
        public Component.ReporterLib.IComponentLogger ComponentLogger
        {
            get;
            set;
        }

        /// <summary>
        /// Write an exception.
        /// </summary>
        /// <param name="exception">Error to log.</param>
        /// <param name="format">Exception context string.</param>
        /// <param name="args">Arguments used to format the context string.</param>
        public void LogError(System.Exception exception, string format, params object[] args)
        {
            // Every Log method returns silently while no Reporter logger is attached, so logging
            // is optional.
            if (this.ComponentLogger == null)
            {
                return;
            }

            // string.Format throws if the format has more placeholders than args, so callers must
            // keep the two in step.
            this.ComponentLogger.LogError(string.Format(format, args), exception, skipFramesCount);
        }

        /// <summary>
        /// Write information.
        /// </summary>
        /// <param name="format">Error context string and format.</param>
        /// <param name="args">Arguments used to format the context string.</param>
        public void LogInfo(string format, params object[] args)
        {
            if (this.ComponentLogger == null)
            {
                return;
            }

            this.ComponentLogger.LogInfo(string.Format(format, args), skipFramesCount);
        }

        /// <summary>
        /// Write verbose message.
        /// </summary>
        /// <param name="format">Error context string and format.</param>
        /// <param name="args">Arguments used to format the context string.</param>
        public void LogVerbose(string format, params object[] args)
        {
            if (this.ComponentLogger == null)
            {
                return;
            }

            this.ComponentLogger.LogVerbose(string.Format(format, args), skipFramesCount);
        }

        /// <summary>
        /// Write warning.
        /// </summary>
        /// <param name="format">Error context string and format.</param>
        /// <param name="args">Arguments used to format the context string.</param>
        public void LogWarning(string format, params object[] args)
        {
            if (this.ComponentLogger == null)
            {
                return;
            }

            this.ComponentLogger.LogWarning(string.Format(format, args), skipFramesCount);
        }
    }
}
