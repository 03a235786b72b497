using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace Renmevik.Component.ReporterLib
{
    /// <summary>
    /// Event args used to log message through <see cref="IComponentLogger"/> interface components.
    /// </summary>
    /// <remarks>
    /// The 'Log' method of <see cref="IComponentLogger"/> does use these event args to log.
    /// This object would have all the details which the logging component is interested in.
    /// You can also handle your logging using this object instead of the C# default one.
    /// </remarks>
    public class LoggingEventArgs : EventArgs
    {
        #region Constructor

        /// <summary>
        /// Constructor for the class.
        /// </summary>
        /// 
        /// <param name="message">Message to be logged.</param>
        /// <param name="level">Level of logging for this msg.</param>
        /// <param name="stackFrame">StackFrame of the source of this logging attempt.</param>
        public LoggingEventArgs(string message, LoggingLevel level, StackFrame stackFrame)
        {
            m_message = message;
            m_level = level;

            // A frame with no method is a frame past the top of the stack. It is handled like a
            // null frame.
            if ((stackFrame != null) && (stackFrame.GetMethod() != null))
            {
                m_filename = stackFrame.GetFileName();
                // "Unknown" stands for a missing source file, which happens when debugging symbols
                // are absent. FileComponentLogger checks for this exact text to choose its line
                // format.
                if (string.IsNullOrEmpty(m_filename))
                {
                    m_filename = "Unknown";
                }

                m_lineNumber = stackFrame.GetFileLineNumber();

                if (string.IsNullOrEmpty(m_message))
                {
                    m_message = "No message";
                }

                if (stackFrame.GetMethod().DeclaringType != null)
                {
                    m_methodName = stackFrame.GetMethod().DeclaringType.FullName + "." + stackFrame.GetMethod().Name;
                }
                else
                {
                    m_methodName = stackFrame.GetMethod().Name;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(m_message))
                {
                    m_message = "No message";
                }

                m_filename = "Unknown";
                m_methodName = "Unknown";
            }
        }

        /// <summary>
        /// Constructor for the class.
        /// </summary>
        /// 
        /// <param name="message">Message to be logged.</param>
        /// <param name="level">Level of logging for this msg.</param>
        /// <param name="filename">Filename from which this has been logged.</param>
        /// <param name="lineNumber">Linenumer of the source where this has been logged.</param>
        public LoggingEventArgs(string message, LoggingLevel level, string filename, int lineNumber)
        {
            // This overload leaves the method name unset and keeps null or empty messages as
            // given, unlike the stack frame overload.
            m_message = message;
            m_level = level;
            m_filename = filename;
            m_lineNumber = lineNumber;
        }

        #endregion

        #region Getters/Setters

        /// <summary>
        /// Getter of the thread name.
        /// </summary>
        public virtual string ThreadName
        {
            get { return m_threadName; }
        }

        /// <summary>
        /// Getter of the id of the thread.
        /// </summary>
        public virtual int ThreadId
        {
            get { return m_threadId; }
        }

        /// <summary>
        /// Getter of the method name.
        /// </summary>
        public virtual string MethodName
        {
            get { return m_methodName; }
        }

        /// <summary>
        /// Getter to retrieve the line number.
        /// </summary>
        public virtual int LineNumber
        {
            get { return m_lineNumber; }
        }

        /// <summary>
        /// Getter for the filename.
        /// </summary>
        public virtual string Filename
        {
            get { return m_filename; }
        }

        /// <summary>
        /// Getter for the level.
        /// </summary>
        public virtual LoggingLevel Level
        {
            get { return m_level; }
        }

        /// <summary>
        /// Getter for the message.
        /// </summary>
        public virtual string Message
        {
            get { return m_message; }
            set { m_message = value; }
        }
        #endregion

        #region Members

        /// <summary>
        /// The id of the thread from which the log has been called.
        /// </summary>
        private int m_threadId = Thread.CurrentThread.ManagedThreadId;

        /// <summary>
        /// The name of the thread from which the log has been called.
        /// </summary>
        private string m_threadName = Thread.CurrentThread.Name;

        /// <summary>
        /// The message to be logged.
        /// </summary>
        private string m_message;

        /// <summary>
        /// The level of logging of this message.
        /// </summary>
        private LoggingLevel m_level;

        /// <summary>
        /// The name of the file from which this log has been called.
        /// </summary>
        private string m_filename;

        /// <summary>
        /// The line number of the source from which this log has been called.
        /// </summary>
        private int m_lineNumber;

        /// <summary>
        /// The name of the method from which this log has been called.
        /// </summary>
        private string m_methodName;

        #endregion
    }
}
