/*
 * Contract of the log sink: a Level to check, and one format-plus-arguments method per severity,
 * errors also taking the exception.
 */
using System;

namespace Renmevik.Library
{
    /// <summary>
    /// The logger the library writes to.
    /// </summary>
    public interface IExternalLogger
    {
        LoggingLevel Level { get; }

        void LogError(Exception exception, string format, params object[] args);

        void LogInfo(string format, params object[] args);

        void LogVerbose(string format, params object[] args);

        void LogWarning(string format, params object[] args);
    }
}
