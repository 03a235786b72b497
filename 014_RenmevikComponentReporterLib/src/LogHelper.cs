using System;
using System.ComponentModel;

namespace Renmevik.Component.ReporterLib
{
    /// <summary>
    /// Helper class which has all static methods which manage the session
    /// to make the log safe and easy for the caller.
    /// </summary>
    public static class LogHelper
    {
        /// <summary>
        /// Use this to log the async event args simply into the log
        /// without having to catch the parameter passed in itself.
        /// </summary>
        /// <param name="logger">The logger object to log.</param>
        /// <param name="args">Event args containing details.</param>
        public static void LogAsyncArguments(IComponentLogger logger, AsyncCompletedEventArgs args)
        {
            if (logger == null)
            {
                return;
            }

            // The logger is checked for null, but args is not, so a null args throws here.
            if (args.Error == null)
            {
                return;
            }

            logger.LogError(args.Error);
        }

        /// <summary>
        /// Use this to log the async event args simply into the log
        /// without having to catch the parameter passed in itself.
        /// </summary>
        /// <param name="logger">The logger object to log.</param>
        /// <param name="context">Context message to be pre-pended.</param>
        /// <param name="args">Event args containing details.</param>
        public static void LogAsyncArguments(IComponentLogger logger, string context, AsyncCompletedEventArgs args)
        {
            if (logger == null)
            {
                return;
            }

            if (args.Error == null)
            {
                return;
            }

            // An empty context counts the same as a missing one, and then only the exception text
            // is logged.
            if (!string.IsNullOrEmpty(context))
            {
                logger.LogError(context, args.Error);
            }
            else
            {
                logger.LogError(args.Error);
            }
        }

        /// <summary>
        /// Simple method to catch the exception from the caller
        /// and based on the logger instance log the error into the necessary place.
        /// </summary>
        /// <remarks>
        /// It is very good practice to pass the exception as pass the custom message
        /// along with the exception to the catching method so that all details are recorded.
        /// There would be some times when the message does not have any information but
        /// the original exception would have details.
        /// </remarks>
        /// <param name="logger">The logger object to log.</param>
        /// <param name="exception">Exception to be caught.</param>
        /// <param name="skipFramesCount">Every time there is a value given the user needs to know
        /// the entry point and mention the count to skip them as it may be something which the user
        /// does no want into the log.</param>
        public static void LogException(IComponentLogger logger, Exception exception, int skipFramesCount = 0)
        {
            if (logger == null)
            {
                return;
            }
            if (exception == null)
            {
                return;
            }

            // The default skip of 0 starts the search at InterestingStackFrame itself. The frame
            // filter then walks past the library frames, which takes up part of the five-frame
            // budget.
            logger.LogError(exception, skipFramesCount);
        }

        /// <summary>
        /// Simple method to catch the exception from the caller
        /// and based on the logger instance log the error into the necessary place.
        /// </summary>
        /// <remarks>
        /// It is very good practice to pass the exception as pass the custom message
        /// along with the exception to the catching method so that all details are recorded.
        /// There would be some times when the message does not have any information but
        /// the original exception would have details.
        /// </remarks>
        /// <param name="logger">The logger object to log.</param>
        /// <param name="context">Context message to be pre-pended.</param>
        /// <param name="exception">Exception to be caught.</param>
        /// <param name="skipFramesCount">Every time there is a value given the user needs to know
        /// the entry point and mention the count to skip them as it may be something which the user
        /// does no want into the log.</param>
        public static void LogException(IComponentLogger logger, string context,
                                        Exception exception, int skipFramesCount = 0)
        {
            if (logger == null)
            {
                return;
            }
            if (exception == null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(context))
            {
                logger.LogError(context, exception, skipFramesCount);
            }
            else
            {
                logger.LogError(exception, skipFramesCount);
            }
        }

        /// <summary>
        /// Use this to log any error message into the headless logger.
        /// </summary>
        /// <param name="logger">The logger object to log.</param>
        /// <param name="message">The exact message to be logged.</param>
        /// <param name="skipFramesCount">Every time there is a value given the user needs to know
        /// the entry point and mention the count to skip them as it may be something which the user
        /// does no want into the log.</param>
        public static void LogError(IComponentLogger logger, string message, int skipFramesCount = 0)
        {
            if (logger == null)
            {
                return;
            }

            // Null or empty messages are dropped silently, while the logger methods called
            // directly would write "No message" instead.
            if (string.IsNullOrEmpty(message))
            {
                return;
            }

            logger.LogError(message, skipFramesCount);
        }

        /// <summary>
        /// Use this to log inform and/or verbose only message.
        /// </summary>
        /// <param name="logger">The logger object to log.</param>
        /// <param name="message">The exact message to be logged.</param>
        /// <param name="skipFramesCount">Every time there is a value given the user needs to know
        /// the entry point and mention the count to skip them as it may be something which the user
        /// does no want into the log.</param>
        [Obsolete("Use LogHelper.LogInfo or LogHelper.LogVerbose")]
        public static void LogMessage(IComponentLogger logger, string message, int skipFramesCount = 0)
        {
            if (logger == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(message))
            {
                return;
            }

            logger.LogInfo(message, skipFramesCount);
        }

        /// <summary>
        /// Use this to log only warning messages via the logger.
        /// </summary>
        /// <param name="logger">The logger object to log.</param>
        /// <param name="message">The exact message to be logged.</param>
        /// <param name="skipFramesCount">Every time there is a value given the user needs to know
        /// the entry point and mention the count to skip them as it may be something which the user
        /// does no want into the log.</param>
        public static void LogWarning(IComponentLogger logger, string message, int skipFramesCount = 0)
        {
            if (logger == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(message))
            {
                return;
            }

            logger.LogWarning(message, skipFramesCount);
        }

        /// <summary>
        /// Use this to log information message.
        /// </summary>
        /// <param name="logger">The logger object to log.</param>
        /// <param name="message">The exact message to be logged.</param>
        /// <param name="skipFramesCount">Every time there is a value given the user needs to know
        /// the entry point and mention the count to skip them as it may be something which the user
        /// does no want into the log.</param>
        public static void LogInfo(IComponentLogger logger, string message, int skipFramesCount = 0)
        {
            if (logger == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(message))
            {
                return;
            }

            logger.LogInfo(message, skipFramesCount);
        }

        /// <summary>
        /// Use this to log only verbose messages via the logger.
        /// </summary>
        /// <param name="logger">The logger object to log.</param>
        /// <param name="message">The exact message to be logged.</param>
        /// <param name="skipFramesCount">Every time there is a value given the user needs to know
        /// the entry point and mention the count to skip them as it may be something which the user
        /// does no want into the log.</param>
        public static void LogVerbose(IComponentLogger logger, string message, int skipFramesCount = 0)
        {
            if (logger == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(message))
            {
                return;
            }

            logger.LogVerbose(message, skipFramesCount);
        }
    }
}
