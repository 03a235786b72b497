using System;
using System.ComponentModel;

namespace Renmevik.Component.ReporterLib
{
    /// <summary>
    /// Defines a interface for a basic logger implementation.
    /// 
    /// In general users of this interface should not check the parameter values.
    /// </summary>
    public interface IComponentLogger
    {

        /// <summary>
        /// Getter/Setter methods for the level of logging.
        /// </summary>
        LoggingLevel InternalLoggingLevel { get; set; }

        /// <summary>
        /// Method to log a message.
        /// 
        /// This would log the message into the defined location.
        /// Logging location would be based on the implmentation.
        /// </summary>
        /// 
        /// <param name="args">Message to be logged and details.</param>
        void Log(LoggingEventArgs args);

        /// <summary>
        /// Method to print an error message into the logger place.
        /// 
        /// This would print the error message from the exception and the message
        /// which you want to be logged into the defined location.
        /// Logging location would be based on the implmentation.
        /// </summary>
        /// 
        /// <param name="message">A message which usually would be a part of the exception.</param>
        /// <param name="exception">Exception with details.</param>
        void LogError(string message, Exception exception);

        /// <summary>
        /// Method to print an error.
        /// </summary>
        /// <param name="exception">Exception which has been caught and has details.</param>
        void LogError(Exception exception);

        /// <summary>
        /// Route which would log only the error level message.
        /// </summary>
        /// <param name="message">Message string.</param>
        void LogError(string message);

        /// <summary>
        /// Route which would log only the warning level message.
        /// </summary>
        /// <param name="message">Message string.</param>
        void LogWarning(string message);

        /// <summary>
        /// Route which would log only the verbose level message.
        /// </summary>
        /// <param name="message">Message string.</param>
        void LogVerbose(string message);

        /// <summary>
        /// Route which would log only the information like message.
        /// </summary>
        /// <param name="message">Message string.</param>
        void LogInfo(string message);


        /// <summary>
        /// Method to log a message.
        /// 
        /// This would log the message into the defined location.
        /// Logging location would be based on the implmentation.
        /// </summary>
        /// 
        /// <param name="message">Message to be logged.</param>
        /// <param name="exception">Exception with details.</param>
        /// <param name="skipFramesCount">This is the hard stop, if the user knows where the supplied method
        /// is called from then this can be set to avoid the extra stack traces.</param>
        void LogError(string message, Exception exception, int skipFramesCount);

        /// <summary>
        /// Method to print an error message into the logger place.
        /// 
        /// This would print the error message from the exception
        /// which you want to be logged into the defined location.
        /// Logging location would be based on the implmentation.
        /// </summary>
        /// <param name="exception">Exception with details.</param>
        /// <param name="skipFramesCount">This is the hard stop, if the user knows where the supplied method
        /// is called from then this can be set to avoid the extra stack traces.</param>
        void LogError(Exception exception, int skipFramesCount);

        /// <summary>
        /// Method to print an error message into the logger place.
        /// 
        /// This would print the error message from the exception and the message
        /// which you want to be logged into the defined location.
        /// Logging location would be based on the implmentation.
        /// </summary>
        /// <param name="message">Error message to be logged.</param>
        /// <param name="skipFramesCount">This is the hard stop, if the user knows where the supplied method
        /// is called from then this can be set to avoid the extra stack traces.</param>
        void LogError(string message, int skipFramesCount);

        /// <summary>
        /// Method to print an other level logs.
        /// 
        /// This would print the warning message into the defined location.
        /// Logging location would be based on the implmentation.
        /// </summary>
        /// <param name="message">Warning message.</param>
        /// <param name="skipFramesCount">This is the hard stop, if the user knows where the supplied method
        /// is called from then this can be set to avoid the extra stack traces.</param>
        void LogWarning(string message, int skipFramesCount);

        /// <summary>
        /// Method to print an verbose level logs.
        /// 
        /// Verbose logging can be used to log into a log file which would have details
        /// of each interesting point in the code so that the user can debug.
        /// </summary>
        /// <param name="message">Verbose message.</param>
        /// <param name="skipFramesCount">This is the hard stop, if the user knows where the supplied method
        /// is called from then this can be set to avoid the extra stack traces.</param>
        void LogVerbose(string message, int skipFramesCount);

        /// <summary>
        /// Method to print an information level logs.
        /// 
        /// Information level logging would be used to log into the log file information
        /// like the component is initializing, running, closing etc.
        /// </summary>
        /// <param name="message">Information level message.</param>
        /// <param name="skipFramesCount">This is the hard stop, if the user knows where the supplied method
        /// is called from then this can be set to avoid the extra stack traces.</param>
        void LogInfo(string message, int skipFramesCount);
    }

    /// <summary>
    /// Defines a interface for a dependent logger implementation.
    /// 
    /// This type of logger can also be disposable and would clear all its resources
    /// when the object is getting destroyed.
    /// </summary>
    public interface IFileComponentLogger : IComponentLogger, IDisposable
    {
        /// <summary>
        /// Getter for the file path.
        /// </summary>
        string Path { get; }
    }
}
