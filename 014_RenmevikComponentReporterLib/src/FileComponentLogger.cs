using System;
using System.IO;

namespace Renmevik.Component.ReporterLib
{
    /// <summary>
    /// Provides an implementation to the <see cref="IFileComponentLogger"/> interface which would log onto
    /// a designated log file.
    /// </summary>
    /// 
    /// <remarks>
    /// This type of logger provides a bit more options than the <see cref="ComponentLogger"/>. It implements
    /// all the properties of <see cref="IComponentLogger"/> as well as <see cref="IFileComponentLogger"/>.
    /// 
    /// Similar to the <see cref="ComponentLogger"/> this provides functionalities to log based on the
    /// VS supplied Log levels.
    /// </remarks>
    public class FileComponentLogger : ComponentLogger, IFileComponentLogger
    {
        #region Constructor

        /// <summary>
        /// Constructor for the class.
        /// </summary>
        /// 
        /// <param name="loggingLevel">To log only a specific level and above please set the param
        /// accordingly. <see cref="LoggingLevel.NoLogging"/> is utmost restrictive.
        /// </param>
        /// 
        /// <param name="fileName">Name of the log file prefix to be used for logging into. The file
        /// is created under the temporary directory.</param>
        public FileComponentLogger(LoggingLevel loggingLevel, string fileName)
            : base(loggingLevel)
        {
            // The base constructor sets the level before the file is opened, and OpenFile writes
            // its header lines whatever the level is.
            OpenFile(fileName);
        }

        /// <summary>
        /// Constructor for the class.
        /// </summary>
        /// 
        /// <param name="loggingLevel">To log only a specific level and above please set the param
        /// accordingly. <see cref="LoggingLevel.NoLogging"/> is utmost restrictive.
        /// </param>
        public FileComponentLogger(LoggingLevel loggingLevel)
            : base(loggingLevel)
        {
            OpenFile("FileComponentLogger");
        }

        #endregion

        #region IComponentLogger Members

        ///<summary> 
        ///Implements <see cref="IComponentLogger.Log(LoggingEventArgs)"/>  
        ///</summary>
        public override void Log(LoggingEventArgs loggingEventArgs)
        {
            base.Log(loggingEventArgs);
            // The level is checked again here because Log can be called directly with any
            // LoggingEventArgs, bypassing the Log* methods. The writer is null after Dispose,
            // which makes logging after disposal a no-op.
            if (!LoggingLevelUtils.MustLog(loggingEventArgs.Level, InternalLoggingLevel)
                || (m_synchronizedTextWriter == null))
            {
                return;
            }

            // This calls the base Log a second time. The base Log is empty, so nothing changes.
            base.Log(loggingEventArgs);
            var now = DateTime.Now.ToString();
            var strBuilder = new System.Text.StringBuilder();
            if (loggingEventArgs != null)
            {
                // "Unknown" is the marker LoggingEventArgs uses when no source file is known, so
                // those lines show the method name instead of file and line.
                if (loggingEventArgs.Filename == null || loggingEventArgs.Filename == "Unknown")
                {
                    strBuilder.AppendFormat("{0} : {1} : Thread({2}-'{3}') : '{4}' : {5}",
                                            now,
                                            loggingEventArgs.Level.ToString(),
                                            loggingEventArgs.ThreadId,
                                            loggingEventArgs.ThreadName,
                                            loggingEventArgs.MethodName,
                                            loggingEventArgs.Message);
                }
                else
                {
                    strBuilder.AppendFormat("{0} : {1} : Thread({2}-'{3}') : '{4}' ({5}) : {6}",
                                            now,
                                            loggingEventArgs.Level.ToString(),
                                            loggingEventArgs.ThreadId,
                                            loggingEventArgs.ThreadName,
                                            loggingEventArgs.Filename,
                                            loggingEventArgs.LineNumber, loggingEventArgs.Message);
                }
            }
            else
            {
                strBuilder.AppendFormat("{0} : UnknownFile (-1) : Unknown", now);
            }

            // Write failures are swallowed so that logging never throws into the caller.
            try
            {
                m_synchronizedTextWriter.WriteLine(strBuilder.ToString());
                m_synchronizedTextWriter.Flush();
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Method which would create the log file under temp directory.
        /// </summary>
        /// <param name="fileName">The filename to be used as prefix for the log file name created.</param>
        private void OpenFile(string fileName)
        {
            // get the system temporary directory
            string tempDir = System.IO.Path.GetTempPath();

            // Check if the directory exists
            string tempDirFiles = System.IO.Path.Combine(tempDir, "Renmevik");
            tempDirFiles = System.IO.Path.Combine(tempDirFiles, "Log");
            if (!Directory.Exists(tempDirFiles))
            {
                Directory.CreateDirectory(tempDirFiles);
            }

            // The timestamp suffix sorts lexically in time order, so after sorting the oldest
            // files come first.
            string[] list = Directory.GetFiles(tempDirFiles, fileName + "*.log");
            System.Array.Sort(list);
            // This deletes the oldest files and leaves MAXLOGFILE - 1 in place for the new one.
            // With 5 files and MAXLOGFILE 3, indices 0..2 are deleted and 2 remain, giving 3 after
            // this file is created.
            for (int i = 0; i <= list.Length - MAXLOGFILE; i++)
            {
                File.Delete(list[i]);
            }

            // The timestamp is only to the second, so two loggers with the same prefix opened in
            // the same second get the same path. OpenOrCreate then writes over the start of the
            // existing file.
            string currentTime = DateTime.Now.ToString("yyyyMMdd_HH_mm_ss",
                                         System.Globalization.CultureInfo.InvariantCulture);
            m_filePath = System.IO.Path.Combine(tempDirFiles, fileName + currentTime + ".log");
            // FileShare.ReadWrite lets other processes read the file, or open it, while this
            // logger holds it.
            m_textWriter = new StreamWriter(File.Open(m_filePath,
                                                      FileMode.OpenOrCreate,
                                                      FileAccess.ReadWrite,
                                                      FileShare.ReadWrite));
            // All later writes go through the synchronized wrapper so that concurrent Log calls do
            // not interleave within a line.
            m_synchronizedTextWriter = TextWriter.Synchronized(m_textWriter);
            // Write Header
            m_synchronizedTextWriter.WriteLine("Log started");
            m_synchronizedTextWriter.WriteLine(string.Format("User name      : '{0}'", System.Environment.UserName));
            m_synchronizedTextWriter.WriteLine(string.Format("Machine name   : '{0}'", System.Environment.MachineName));
            m_synchronizedTextWriter.WriteLine(string.Format("Version        : '{0}'", System.Environment.Version));
            m_synchronizedTextWriter.WriteLine(string.Format("OS Version     : '{0}'", System.Environment.OSVersion));
            m_synchronizedTextWriter.WriteLine(string.Format("Processor count: '{0}'",
                                                             System.Environment.ProcessorCount));
            m_synchronizedTextWriter.WriteLine(string.Format("Working set    : '{0}'", System.Environment.WorkingSet));
            m_synchronizedTextWriter.WriteLine(string.Format("Command line   : '{0}'", System.Environment.CommandLine));
            m_synchronizedTextWriter.WriteLine("---------------------------------------");
            m_synchronizedTextWriter.Flush();
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Free resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Called when the instance of the class is being disposed.
        /// </summary>
        /// 
        /// <param name="disposing">Set to true, when the instance of the class is being disposed.
        /// Otherwise, set to false.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_textWriter != null)
                {
                    // The closing lines go through the inner writer directly, and it is disposed
                    // before the wrapper. The wrapper's own Dispose then runs against an already
                    // disposed writer.
                    m_textWriter.WriteLine("---------------------------------------");
                    m_textWriter.WriteLine("Log closed");
                    m_textWriter.Dispose();
                    m_textWriter = null;
                }
                if (m_synchronizedTextWriter != null)
                {
                    m_synchronizedTextWriter.Dispose();
                    m_synchronizedTextWriter = null;
                }
            }
        }
        #endregion
        #region PublicMembers

        /// <summary>
        /// Getter for the path.
        /// </summary>
        public virtual string Path
        {
            get { return m_filePath; }
        }

        #endregion

        #region Members

        /// <summary>
        /// Max number of logs to be maintained
        /// </summary>
        private static int MAXLOGFILE = 3;

        /// <summary>
        /// Private members for path of the file.
        /// </summary>
        private string m_filePath;

        /// <summary>
        /// Private members for text writter.
        /// </summary>
        private TextWriter m_textWriter;

        /// <summary>
        /// Private members for synchronized text writter.
        /// </summary>
        private TextWriter m_synchronizedTextWriter;

        #endregion
    }
}
