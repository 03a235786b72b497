/*
 * Provides the server's and the client's interface versions through one shared instance handed out
 * by Create. Reading ServiceVersion starts a one-off asynchronous fetch and returns null until the
 * reply has been parsed; callers learn of completion through WebServicePropertiesRetrieved and can
 * then read the cached value. A flag stops a second request while one is outstanding, and it is
 * cleared on every completion, so after a failure the next read tries again. ClientVersion is
 * parsed from the client's interface version constant on every read.
 */
using Renmevik.Model.Session;
using System;
using System.ComponentModel;

namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// Web Service Properties Retriever
    /// </summary>
    public class WebServicePropertiesRetriever : IWebServicePropertiesRetriever
    {
        #region Constructors

        /// <summary>
        /// The private constructor leaves Create as the only way to obtain an instance.
        /// </summary>
        private WebServicePropertiesRetriever()
        {
        }

        #endregion

        #region Factory

        /// <summary>
        /// Create a new WebServicePropertiesRetriever instance
        /// </summary>
        /// <returns></returns>
        public static WebServicePropertiesRetriever Create()
        {
            if (m_webServicePropertiesRetriever == null)
                m_webServicePropertiesRetriever = new WebServicePropertiesRetriever();
            return m_webServicePropertiesRetriever;
        }
        #endregion

        #region IWebServicePropertiesRetriever Members

        public event WebServicePropertiesRetrieveErrorHandler WebServicePropertiesRetrieveError;
        public event WebServicePropertiesRetrievedHandler WebServicePropertiesRetrieved;

        public System.Version ServiceVersion
        {
            get
            {
                // Reading this property can start a network request; it yields null until the
                // version has been stored.
                if (GetVersion())
                {
                    return m_version;
                }
                return null;
            }
        }

        public System.Version ClientVersion
        {
            get
            {
                // A new Version is parsed on each read, and the constructor throws if the constant
                // is not a valid version string.
                return new System.Version(WebServiceClient.InterfaceVersion);
            }
        }

        #endregion

        #region Protected members

        /// <summary>
        /// Call web service to get the version. Returns true when already retrieved
        /// </summary>
        private bool GetVersion()
        {
            if (m_version != null)
            {
                return true;
            }
            else if (m_isRetrievingVersion)
            {
                return false;
            }
            else
            {
                //Not yet retrieving: start
                WebServiceClient proxy = WebServiceClient.Create();
                // Each fetch uses a new proxy with its own completion handler.
                proxy.GetWebServiceVersionCompleted += OnGetWebServiceVersionCompleted;

                // The flag is set before the call so that a completion raised during the call
                // still leaves it cleared.
                m_isRetrievingVersion = true;
                proxy.GetWebServiceVersionAsync();

                return false;
            }
        }
        private void OnGetWebServiceVersionCompleted(object sender, AsyncCompletedEventArgs<string> e)
        {
            // The flag is cleared on success and on failure alike, so a failed fetch does not
            // block later attempts.
            m_isRetrievingVersion = false;

            if (e.Error == null)
            {
                // The reply text is parsed as a version such as "1.2.3"; text that does not parse
                // throws inside this callback, and the version stays null.
                m_version = new System.Version(e.Result);
                if (WebServicePropertiesRetrieved != null)
                {
                    // The user state is passed on only when it is a QueryToken; otherwise
                    // subscribers receive null.
                    WebServicePropertiesRetrieved(m_version, e.UserState as QueryToken);
                }
            }
            else
            {
                if (WebServicePropertiesRetrieveError != null)
                {
                    // On failure m_version stays null, so ServiceVersion keeps returning null
                    // until a later fetch succeeds.
                    WebServicePropertiesRetrieveError(e.GetWCFClientResultException());
                }
            }
        }
        #endregion


        #region Private members

        /// <summary>
        /// Service Version
        /// </summary>
        private System.Version m_version;

        /// <summary>
        /// The current instance of the DataAccessor to use when retrieving the web service properties
        /// </summary>
        private static WebServicePropertiesRetriever m_webServicePropertiesRetriever;

        #endregion

        /// <summary>
        /// True while a version request is outstanding; GetVersion reads it to avoid starting a
        /// duplicate request.
        /// </summary>
        private bool m_isRetrievingVersion;
    }
}
