using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Renmevik.Component.ReporterLib
{
    /// <summary>
    /// Sub class that helps to construct and manage exceptions.
    /// </summary>
    public class ExceptionFactory
    {
        #region Constructors

        static ExceptionFactory()
        {
            // These keys name the Exception.Data entries that every method here reads and writes.
            // Changing them makes older exceptions unreadable to these methods.
            HELPDATA_INDEX = "helpData";
            UNIQUEID_INDEX = "uniqueId";
        }

        /// <summary>
        /// disable default constructor
        /// other constructors use wrappers for parent constructors
        /// </summary>
        private ExceptionFactory() {}

        #endregion

        #region Create Protected Exception Methods

        /// <summary>
        /// Create an exception with a message and an inner
        /// Implementation for CreateException methods
        /// </summary>
        private static Exception CreateExceptionBase(string message, Exception inner, string uniqueId)
        {
            // Null values are normalized so that Data always holds a string id and the exception
            // always has a message.
            if (uniqueId == null)
            {
                uniqueId = string.Empty;
            }

            if (message == null)
            {
                message = c_errorMessage;
            }

            Exception newException;
            if (inner == null)
            {
                newException = CreateExceptionBase(message, uniqueId);
            }
            else
            {
                // The unique id is put only on the outer exception. The inner exception's Data is
                // not touched.
                newException = (new Exception(message, inner)
                                    {
                                        Data = {{UNIQUEID_INDEX, uniqueId}}
                                    });
            }
            return newException;
        }

        /// <summary>
        /// Create an exception with a message and an HRESULT
        /// Implementation for CreateException methods
        /// </summary>
        private static Exception CreateExceptionBase(string message, int hres, string uniqueId)
        {
            if (uniqueId == null)
            {
                uniqueId = string.Empty;
            }

            if (message == null)
            {
                message = c_errorMessage;
            }

            Exception newException;
            // An HRESULT of 0 means success and maps to no system exception, so a plain exception
            // is built in its place.
            if (hres == 0)
            {
                newException = CreateExceptionBase(message, uniqueId);
            }
            else
            {
                // GetExceptionForHR returns null for success codes, meaning those with the high
                // bit clear. The fallback then creates a descriptive exception that carries its
                // own id.
                Exception baseException = Marshal.GetExceptionForHR(hres) 
                    ?? CreateExceptionBase(
                    "The hres param is not a valid HRESULT : hres = " + Convert.ToString(hres),
                    "Renmevik.Components.ReporterLib.CreateExceptionBase(String,HRESULT,String)");
                Exception exception = new Exception(message, baseException);
                exception.Data.Add(UNIQUEID_INDEX, uniqueId);
                // The HRESULT is stored as hex in the help data, for example -2147467259 becomes
                // "80004005".
                AddHelpData(exception, "HRESULT", string.Format("{0:X}", hres));
                newException = exception;
            }
            return newException;
        }
        

        /// <summary>
        /// Create an exception with a given message
        /// Implementation for CreateException methods
        /// </summary>
        private static Exception CreateExceptionBase(string message, string uniqueId)
        {
            if (uniqueId == null)
            {
                uniqueId = string.Empty;
            }

            if (message == null)
            {
                message = c_errorMessage;
            }
            
            return(new Exception(message)
                       {
                           Data = {{UNIQUEID_INDEX, uniqueId}}
                       });
        }
        

        /// <summary>
        /// Create an exception with an HRESULT
        /// Implementation for CreateException methods
        /// </summary>
        private static Exception CreateExceptionBase(int hres, string uniqueId)
        {
            if (uniqueId == null)
            {
                uniqueId = string.Empty;
            }

            Exception newException;
            if (hres == 0)
            {
                newException = CreateExceptionBase(uniqueId);
            }
            else
            {
                Exception baseException = Marshal.GetExceptionForHR(hres) 
                    ?? CreateExceptionBase(
                    "The hres param is not a valid HRESULT : hres = " + Convert.ToString(hres),
                    "Renmevik.Components.ReporterLib.CreateExceptionBase(HRESULT,String)");
                // Here the mapped exception is returned itself, not wrapped.
                Exception exception = baseException;
                exception.Data[UNIQUEID_INDEX] = uniqueId;
                AddHelpData(exception, "HRESULT", string.Format("{0:X}", hres));
                newException = exception;
            }
            return newException;
        }

        /// <summary>
        /// Create an exception.
        /// Implementation for CreateException methods
        /// </summary>
        private static Exception CreateExceptionBase(string uniqueId)
        {
            if (uniqueId == null)
            {
                uniqueId = string.Empty;
            }
            
            return(new Exception
                       {
                           Data = {{UNIQUEID_INDEX, uniqueId}}
                       });
        }
        #endregion

        #region Create Unique Exception Methods

        /// <summary>
        /// Create an exception with a message and an inner
        /// </summary>
        public static Exception CreateException(string message, Exception inner, string detail)
        {
            // Get the next method, i.e. the caller
            MethodBase caller = new StackTrace().GetFrame(1).GetMethod();

            // Build the unique id
            string uniqueId = (caller == null
                                   ? detail
                                   : caller.ReflectedType.FullName + "." + caller.Name + " : " + detail);

            // Create the exception
            return CreateExceptionBase(message, inner, uniqueId);
        }


        /// <summary>
        /// Create an exception with a message and an inner
        /// </summary>
        public static Exception CreateException(string message, Exception inner)
        {
            // Get the next method, i.e. the caller
            MethodBase caller = new StackTrace().GetFrame(1).GetMethod();

            // Build the unique id
            string uniqueId = (caller == null ? string.Empty
                                   : caller.ReflectedType.FullName + "." + caller.Name);

            // Create the exception
            return CreateExceptionBase(message, inner, uniqueId);
        }


        /// <summary>
        /// Create an exception with a message and an HRESULT
        /// </summary>
        public static Exception CreateException(string message, int hres, string detail)
        {
            // Get the next method, i.e. the caller
            MethodBase caller = new StackTrace().GetFrame(1).GetMethod();

            // Build the unique id
            string uniqueId = (caller == null
                                   ? detail
                                   : caller.ReflectedType.FullName + "." + caller.Name + " : " + detail);

            // Create the exception
            return CreateExceptionBase(message, hres, uniqueId);
        }

        /// <summary>
        /// Create an exception with a message and an HRESULT
        /// </summary>
        public static Exception CreateException(string message, int hres)
        {
            // Get the next method, i.e. the caller
            MethodBase caller = new StackTrace().GetFrame(1).GetMethod();

            // Build the unique id
            string uniqueId = string.Empty;
            // This is the only CreateException overload that guards against a null ReflectedType.
            // The other overloads dereference it directly.
            if ((caller != null) && (caller.ReflectedType != null) && caller.ReflectedType.FullName != null)
            {
                uniqueId = caller.ReflectedType.FullName + ".";
                if (caller.Name != null)
                {
                    uniqueId += caller.Name;
                }
            }

            // Create the exception
            return CreateExceptionBase(message, hres, uniqueId);
        }


        /// <summary>
        /// Create an exception with a message
        /// </summary>
        public static Exception CreateException(string message, string detail)
        {
            // Get the next method, i.e. the caller
            MethodBase caller = new StackTrace().GetFrame(1).GetMethod();

            // Build the unique id
            string uniqueId = (caller == null
                                   ? detail
                                   : caller.ReflectedType.FullName + "." + caller.Name + " : " + detail);

            // Create the exception
            return CreateExceptionBase(message, uniqueId);
        }

        /// <summary>
        /// Create an exception with a message
        /// </summary>
        public static Exception CreateException(string message)
        {
            // Get the next method, i.e. the caller
            MethodBase caller = new StackTrace().GetFrame(1).GetMethod();

            // Build the unique id
            string uniqueId = (caller == null ? string.Empty
                                   : caller.ReflectedType.FullName + "." + caller.Name);

            // Create the exception
            return CreateExceptionBase(message, uniqueId);
        }


        /// <summary>
        /// Create an exception with an HRESULT
        /// </summary>
        public static Exception CreateException(int hres, string detail)
        {
            // Get the next method, i.e. the caller
            MethodBase caller = new StackTrace().GetFrame(1).GetMethod();

            // Build the unique id
            string uniqueId = (caller == null
                                   ? detail
                                   : caller.ReflectedType.FullName + "." + caller.Name + " : " + detail);

            // Create the exception
            return CreateExceptionBase(hres, uniqueId);
        }


        /// <summary>
        /// Create an exception with an HRESULT
        /// </summary>
        public static Exception CreateException(int hres)
        {
            // Get the next method, i.e. the caller
            MethodBase caller = new StackTrace().GetFrame(1).GetMethod();

            // Build the unique id
            string uniqueId = (caller == null ? string.Empty
                                   : caller.ReflectedType.FullName + "." + caller.Name);

            // Create the exception
            return CreateExceptionBase(hres, uniqueId);
        }


        #endregion

        #region Help Data methods

        /// <summary>
        /// Add a collection of help data to exception data
        /// </summary>
        public static void AddHelpData(Exception ex, Dictionary<string, string> helpData)
        {
            // Make sure the parameters are not null
            if ((ex == null) || (helpData == null) || (ex.Data == null))
            {
                return;
            }

            // Add
            if (ex.Data.Contains(HELPDATA_INDEX))
            {
                // Retrieve the collection
                Dictionary<string, string> help = (Dictionary<string, string>)ex.Data[HELPDATA_INDEX];

                // Goes though all the help data and add it
                foreach (KeyValuePair<string, string> helpEntry in helpData)
                {
                    // Dictionary.Add throws on a key that is already present, so merging a
                    // duplicate key fails partway through, leaving the earlier entries added.
                    help.Add(helpEntry.Key, helpEntry.Value);
                }
                // Replace the old collection with the new one
                ex.Data[HELPDATA_INDEX] = help;
            }
            else
            {
                // Add the data
                ex.Data[HELPDATA_INDEX] = helpData;
            }
        }

        /// <summary>
        /// Add a collection of help data to the exception data
        /// </summary>
        public static void AddHelpData(Exception ex, string[,] keyPairValue)
        {
            // Make sure the parameters are not null
            if ((ex == null) || (keyPairValue == null) || (ex.Data == null))
            {
                return;
            }

            // Retrieve the existing collection or create a new one
            Dictionary<string, string> help = ex.Data.Contains(HELPDATA_INDEX)
                                                  ? (Dictionary<string, string>)ex.Data[HELPDATA_INDEX]
                                                  : new Dictionary<string, string>();

            // Add every key/value pair
            for (int i = 0; i < keyPairValue.GetLength(0); i++)
            {
                // Each row i is read as a key at column 0 and a value at column 1. Extra columns
                // are ignored, and a duplicate key throws.
                help.Add(keyPairValue[i, 0], keyPairValue[i, 1]);
            }

            // Store the collection
            ex.Data[HELPDATA_INDEX] = help;
        }

        /// <summary>
        /// Add a key/value pair of help data to the exception data
        /// </summary>
        public static void AddHelpData(Exception ex, string key, string value)
        {
            // Make sure the parameters are not null
            if (((key == null) && (value == null)) || (ex == null) || (ex.Data == null))
            {
                return;
            }

            // Make sure they are not null
            if (key == null)
            {
                // If only one of the key and value is null, it becomes empty. Two entries with a
                // null key therefore both map to "" and the second one throws.
                key = string.Empty;
            }
            if (value == null)
            {
                value = string.Empty;
            }

            // Add
            if (ex.Data.Contains(HELPDATA_INDEX))
            {
                // Retrieve the collection
                Dictionary<string, string> help = (Dictionary<string, string>)ex.Data[HELPDATA_INDEX];

                // Add the key/value pair
                help.Add(key, value);
                // Replace the old collection with the new one
                ex.Data[HELPDATA_INDEX] = help;
            }
            else
            {
                // Create a dictionnary and add
                Dictionary<string, string> helpData = new Dictionary<string, string>();
                helpData.Add(key, value);

                // Add the new data
                ex.Data[HELPDATA_INDEX] = helpData;
            }
        }
        #endregion

        #region Unique Id methods

        /// <summary>
        /// Set the unique id of an exception
        /// </summary>
        public static void AddUniqueId(Exception ex, string uniqueId)
        {
            // Make sure the parameters are not null
            if ((ex == null) || (uniqueId == null) || (ex.Data == null))
            {
                return;
            }
            
            // Replace the data with the new unique id
            ex.Data[UNIQUEID_INDEX] = uniqueId;
        }
        #endregion 

        #region Read methods

        /// <summary>
        /// Read the helpdata in an exception and return a collection of message with help data
        /// </summary>
        public static Dictionary<string, string> ReadHelpData(Exception ex)
        {
            // Make sure the parameter is not null
            if (ex == null)
            {
                return null;
            }
            if (ex.Data == null)
            {
                return null;
            }

            // Return the data
            return (ex.Data[HELPDATA_INDEX] as Dictionary<string, string>);
        }

        /// <summary>
        /// Read the helpdata in an exception and return it in string format
        /// </summary>
        public static string HelpDataAsString(Exception ex)
        {
            // Initial result
            string ret = null;

            // Read the help data
            Dictionary<string, string> helpData = ReadHelpData(ex);

            // Convert to string
            if (helpData != null)
            {
                StringBuilder sb = new StringBuilder();

                // Go through all the data
                int count = helpData.Count;
                foreach (KeyValuePair<string, string> helpEntry in helpData)
                {
                    // Add the key/value
                    sb.Append(helpEntry.Key).Append(": ").Append(helpEntry.Value);
                    // The count goes down for each entry, so no newline follows the last pair. For
                    // 2 entries the result is "a: 1" newline "b: 2".
                    if (--count > 0)
                    {
                        // Add a new line if it isn't the last key/value pair
                        sb.Append(Environment.NewLine);
                    }
                }
                // Save the result
                ret = sb.ToString();
            }
            return ret;
        }


        /// <summary>
        /// Read the unique id in an exception
        /// </summary>
        public static string ReadUniqueId(Exception ex)
        {
            // Make sure the parameter is not null
            if (ex == null)
            {
                return null;
            }
            if (ex.Data == null)
            {
                return null;
            }

            // Return the data
            return (ex.Data[UNIQUEID_INDEX] as string);
        }

        /// <summary>
        /// Return the full exception description as a string based on the Exception.ToString method
        /// and include help data 
        /// </summary>
        public static string ExceptionAsString(Exception ex)
        {
            // Initial result
            string ret = null;

            // Make sure the exception isn't null
            if (ex != null)
            {
                // Build the description
                StringBuilder sb = new StringBuilder(ex.ToString());

                // Add the help data
                string help = HelpDataAsString(ex);
                // Help data and the unique id are added only when they are non-empty, so an
                // exception built without any detail shows only ToString.
                if (string.IsNullOrEmpty(help) == false)
                {
                    sb.Append(Environment.NewLine).Append("Help Data:").Append(Environment.NewLine).Append(help);
                }

                // Add the unique id
                string uniqueId = ReadUniqueId(ex);
                if (string.IsNullOrEmpty(uniqueId) == false)
                {
                    sb.Append(Environment.NewLine).Append("UniqueID:").Append(Environment.NewLine).Append(uniqueId);
                }

                // Result
                ret = sb.ToString();
            }
            return ret;
        }

        #endregion

        #region Internal Members

        /// <summary>
        /// Default message used when none is given
        /// </summary>
        private const string c_errorMessage = "Error";

        /// <summary>
        /// Index for helpdata exception 
        /// </summary>
        public static string HELPDATA_INDEX;

        /// <summary>
        /// Index for unique id exception 
        /// </summary>
        public static string UNIQUEID_INDEX;

        #endregion
    }
}
