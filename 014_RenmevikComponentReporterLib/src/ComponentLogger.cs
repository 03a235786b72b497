using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace Renmevik.Component.ReporterLib
{
    /// <summary>
    /// Provides an implementation to the <see cref="IComponentLogger"/> interface.
    /// </summary>
    /// 
    /// <remarks>
    /// This logger does not provide any other functionality except for the contents defined in the 
    /// InternalLoggingLevel enumeration.
    /// </remarks>
    /// 
    public class ComponentLogger : IComponentLogger
    {
        #region Constructor

        /// <summary>
        /// Constructor for the class.
        /// </summary>
        /// 
        /// <param name="loggingLevel">To log only a specific level and above please set the param
        /// accordingly. Defaults to <see cref="LoggingLevel.NoLogging"/> which is utmost restrictive.</param>
        public ComponentLogger(LoggingLevel loggingLevel = LoggingLevel.NoLogging)
        {
            m_internalLoggingLevel = loggingLevel;
        }

        #endregion

        #region IComponentLogger overrides

        /// <summary>
        /// Getter for the internal logging level.
        /// </summary>
        public virtual LoggingLevel InternalLoggingLevel
        {
            get { return m_internalLoggingLevel; }
            set { m_internalLoggingLevel = value; }
        }

        ///<summary> 
        /// Implements <see cref="IComponentLogger.LogError(String,Exception)"/>  
        ///</summary>
        public virtual void LogError(string message, Exception exception)
        {
            // A skip count of 1 leaves out this wrapper frame. Frames that remain inside the
            // library are still filtered out later by InterestingStackFrame.
            this.LogError(message, exception, 1);
        }

        ///<summary> 
        /// Implements <see cref="IComponentLogger.LogError(Exception)"/>  
        ///</summary>
        public virtual void LogError(Exception exception)
        {
            this.LogError(exception, 1);
        }

        ///<summary> 
        /// Implements <see cref="IComponentLogger.LogError(String)"/>
        ///</summary>
        public virtual void LogError(string message)
        {
            this.LogError(message, 1);
        }

        ///<summary>  
        /// Implements <see cref="IComponentLogger.LogWarning(String)"/>
        ///</summary>
        public virtual void LogWarning(string message)
        {
            this.LogWarning(message, 1);
        }

        ///<summary> 
        /// Implements <see cref="IComponentLogger.LogVerbose(String)"/>  
        ///</summary>
        public virtual void LogVerbose(string message)
        {
            this.LogVerbose(message, 1);
        }

        ///<summary>  
        /// Implements <see cref="IComponentLogger.LogInfo(String)"/>
        ///</summary>
        public virtual void LogInfo(string message)
        {
            this.LogInfo(message, 1);
        }

        /// <summary>
        /// Dispatches the logging event args. The base implementation does nothing.
        /// </summary>
        /// 
        /// <param name="loggingEventArgs">Args with the message.</param>
        public virtual void Log(LoggingEventArgs loggingEventArgs)
        {
        }

        /// <summary>
        /// Logs an error message together with an exception. This method uses the
        /// <see cref="ExceptionFactory.ExceptionAsString"/> to extract the details and logs them
        /// at the error level.
        /// </summary>
        /// 
        /// <param name="message">Message with details to be logged.</param>
        /// <param name="exp">The exception object with details.</param>
        /// <param name="skipFramesCount">Hardstop for StackFrameStackFrame or in simple terms
        /// if there is a way to know the entry point, enter the level count here. This would help
        /// us in avoiding unnecessary stackframes.</param>
        public virtual void LogError(string message, Exception exp, int skipFramesCount)
        {
            // Both parts are formatted even when the Error level is off, because the level check
            // happens only in the overload this calls.
            string infoText = string.Format("{0}. Exception is: {1}",
                                            message, ExceptionFactory.ExceptionAsString(exp));
            this.LogError(infoText, skipFramesCount);
        }

        ///<summary>  
        /// Implements <see cref="IComponentLogger.LogError(Exception,Int32)"/>  
        ///</summary>
        public virtual void LogError(Exception exp, int skipFramesCount)
        {
            string errorText = ExceptionFactory.ExceptionAsString(exp);
            this.LogError(errorText, skipFramesCount);
        }

        ///<summary>  
        /// Implements <see cref="IComponentLogger.LogError(String,Int32)"/>  
        ///</summary>
        public virtual void LogError(string message, int skipFramesCount)
        {
            // Levels are cumulative. With InternalLoggingLevel = Warning (2), Error (1) and
            // Warning (2) get through, while Information (3) and Verbose (4) are dropped.
            if (!LoggingLevelUtils.MustLog(LoggingLevel.Error, InternalLoggingLevel))
            {
                return;
            }

            // The stack is walked only after the level check, so suppressed messages cost no stack
            // inspection.
            StackFrame stackFrame = InterestingStackFrame(skipFramesCount);

            // Dispatch the message
            Log(CreateLoggingEventArgs(message, LoggingLevel.Error, stackFrame));
        }

        ///<summary> 
        /// Implements <see cref="IComponentLogger.LogWarning(String,Int32)"/> 
        ///</summary>
        public virtual void LogWarning(string message, int skipFramesCount)
        {
            if (!LoggingLevelUtils.MustLog(LoggingLevel.Warning, InternalLoggingLevel))
            {
                return;
            }

            StackFrame stackFrame = InterestingStackFrame(skipFramesCount);

            // Dispatch the message
            Log(CreateLoggingEventArgs(message, LoggingLevel.Warning, stackFrame));
        }

        ///<summary> 
        /// Implements <see cref="IComponentLogger.LogVerbose(String,Int32)"/>  
        ///</summary>
        public virtual void LogVerbose(string message, int skipFramesCount)
        {
            if (!LoggingLevelUtils.MustLog(LoggingLevel.Verbose, InternalLoggingLevel))
            {
                return;
            }

            StackFrame stackFrame = InterestingStackFrame(skipFramesCount);

            // Dispatch the message
            Log(CreateLoggingEventArgs(message, LoggingLevel.Verbose, stackFrame));
        }

        ///<summary> 
        /// Implements <see cref="IComponentLogger.LogInfo(String,Int32)"/> 
        ///</summary>
        public virtual void LogInfo(string message, int skipFramesCount)
        {
            if (!LoggingLevelUtils.MustLog(LoggingLevel.Information, InternalLoggingLevel))
            {
                return;
            }

            StackFrame stackFrame = InterestingStackFrame(skipFramesCount);

            // Dispatch the message
            Log(CreateLoggingEventArgs(message, LoggingLevel.Information, stackFrame));
        }

        #endregion
        #region Private Methods

        // Args: skipFramesCount
        private StackFrame InterestingStackFrame(int skipFramesCount)
        {
            //5 maximum levels are examined to deteremine who has called the log component;
            //the last examined level is used if no match is found.
            StackFrame firstFrame = new StackFrame(skipFramesCount, true);
            // Frames are numbered from this method, so frame skipFramesCount + k can point past
            // the top of the stack. In that case GetMethod returns null and the frame is passed
            // over without being classified.
            StackFrame secondFrame = new StackFrame(skipFramesCount + 1, true);
            StackFrame thirdFrame = new StackFrame(skipFramesCount + 2, true);
            StackFrame forthFrame = new StackFrame(skipFramesCount + 3, true);
            StackFrame fifthFrame = new StackFrame(skipFramesCount + 4, true);

            StackFrame[] allFrames = {firstFrame, secondFrame, thirdFrame, forthFrame, fifthFrame};

            // the desired information is located at
            // the first level which neither implements
            // IComponentLogger nor belongs to the reporter lib.

            StackFrame traceProvider = null;

            foreach (var currentFrame in allFrames)
            {
                // It is assigned before the tests, so if all five frames belong to the logger or
                // to the library, the fifth frame is still reported as the source.
                traceProvider = currentFrame;
                if (currentFrame != null)
                {
                    MethodBase frameMethod = currentFrame.GetMethod();

                    if (frameMethod != null)
                    {
                        // ReflectedType is checked, so a method inherited from a logger base class
                        // and called through a derived logger still counts as a logger frame.
                        Type declaringType = frameMethod.ReflectedType;

                        if (declaringType != null)
                        {
                            Type[] typeInterfaces = declaringType.GetInterfaces();
                            bool isLogger = typeInterfaces != null && typeInterfaces.Count<Type>() != 0
                                            && typeInterfaces.Contains(typeof(IComponentLogger));
                            // This is a plain substring test on the full type name, so any caller
                            // type whose name contains "ReporterLib" is also skipped as a library
                            // frame.
                            bool isReporterLib = !string.IsNullOrEmpty(declaringType.FullName)
                                                 && declaringType.FullName.Contains("ReporterLib");
                            if (!isLogger && !isReporterLib)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            return traceProvider;
        }

        private LoggingEventArgs CreateLoggingEventArgs(string message, LoggingLevel level,
                                                       StackFrame stackFrame)
        {
            return new LoggingEventArgs(message, level, stackFrame);
        }

        #endregion

        #region Members

        /// <summary>
        /// Determines the amount of details which would be logged.
        /// </summary>
        private LoggingLevel m_internalLoggingLevel;

        #endregion
    }
}
