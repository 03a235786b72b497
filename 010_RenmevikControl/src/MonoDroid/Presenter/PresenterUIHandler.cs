/*
 * Gives the Android presenter a single place for its platform services and for error handling and
 * logging. The constructor creates the server error, local shell, fullscreen and browser handlers
 * and exposes them through read-only properties. ReportException first checks for access-rights
 * failures, then shows an alert through the local shell and hands the exception to the server
 * reporter when ServerErrorHandler allows it. Service connection failures are throttled by
 * m_showServiceConnectionError and a one-second DispatcherTimer. ActivityResumedCallback updates
 * ActivityContext as activities resume, and the IComponentLogger members write each entry to
 * logcat and then to the file logger.
 */
using System.Windows.Threading;
namespace Renmevik.Control.MonoDroid.Presenter
{
    using System;
    using Environment = System.Environment;

    using System.Windows;
    using System.Windows.Threading;

    using Android.App;
    using Android.Content;
    using Android.OS;
    using Android.Runtime;
    using Android.Util;
    using Android.Views;

    using Renmevik.Common;
    using Renmevik.Component.ReporterLib;
    using Renmevik.Control.Presenter.Resources;
    using Renmevik.ViewModel;
    using Renmevik.Model.Presenter;
    using Renmevik.Model.Session;
    #region PresenterUIHandler class
    public class PresenterUIHandler
        : BindableObject, ISystemUIHandler, IErrorReporter
        , Renmevik.Component.ReporterLib.IComponentLogger
    {
        /// <summary>
        /// Starts with the service connection alert enabled. fileProviderAuthorities goes only to
        /// LocalShellHandler, which also gets this instance so it can call back into the presenter.
        /// </summary>
        public PresenterUIHandler(string fileProviderAuthorities)
        {
            m_showServiceConnectionError = true;
            m_serverErrorHandler = new ServerErrorHandler();
            m_localShellManager = new LocalShellHandler(this, fileProviderAuthorities);
            m_fullscreenHandler = new FullscreenHandler();
            m_browserManager = new BrowserManager();
            // The parameterless Android Handler binds to the Looper of the thread that runs this
            // constructor.
            m_uiHandler = new Handler();

            // The file logger receives this level once, here. Later assignments to
            // InternalLoggingLevel change only the field and are not passed on to it.
            m_internalLoggingLevel = LoggingLevel.Error;
            m_fileComponentLogger = new FileComponentLogger(
            m_internalLoggingLevel, "MonoDroid");
        }
        #region Properties
        /// <summary>
        /// The setter passes the same context to the fullscreen and local shell handlers so all
        /// three stay in step; ActivityResumedCallback calls it on each resume.
        /// </summary>
        public object ActivityContext
        {
            get { return m_activityContext; }
            set
            {
                // Any value that is not an Android Context throws InvalidCastException here,
                // before either handler is updated. Null passes through all three assignments.
                m_activityContext = (Android.Content.Context)value;
                m_fullscreenHandler.ActivityContext = (Android.Content.Context)value;
                m_localShellManager.ActivityContext = (Android.Content.Context)value;
            }
        }


        public IServerErrorHandler ServerErrorHandler
        {
            get { return m_serverErrorHandler; }
        }

        public ILocalShellHandler LocalShellHandler
        {
            get { return m_localShellManager; }
        }
        public IFullscreenHandler FullscreenHandler
        {
            get { return m_fullscreenHandler; }
        }
        public IBrowserManager BrowserManager
        {
            get { return m_browserManager; }
        }
        // Can be null
        public object Context
        {
            // The stored object goes unchanged to ReportErrorOnServer. When it is an
            // IPresenterContext, it also decides whether HandleInvalidTokenException suppresses
            // reporting.
            get { return m_presenterContext; }
            set { m_presenterContext = value; }
        }
        #region Not yet implemented

        /// <summary>
        /// Only stores and returns the object; nothing in this class reads it.
        /// </summary>
        public DependencyObject CommandHandler
        {
            get { return m_commandHandler; }
            set { m_commandHandler = value; }
        }

        public ISystemInfo SystemInfo
        {
            // Any read throws NotSupportedException, as does ApplicationInfo below.
            get { throw new NotSupportedException(); }
        }
        public IApplicationInfo ApplicationInfo
        {
            get { throw new NotSupportedException(); }
        }
        #endregion Not yet implemented

        #endregion Properties

        #region IErrorReporter implementation and related code
        /// <summary>
        /// When the exception or any inner exception is an access-rights ServiceRemoteException and
        /// the presenter context is an IPresenterContext, the method returns without showing an
        /// alert or contacting the server.
        /// </summary>
        public void ReportException(Exception ex)
        {
            // Stop reporting for the moment if there is a problem with the access rights
            if (HasRemoteAccessRightsException(ex) && HandleInvalidTokenException())
                return;

            // The client alert comes first, so the user is informed even if server reporting
            // fails; that failure is swallowed inside ReportExceptionOnServer.
            ReportExceptionOnClient(ex);
            ReportExceptionOnServer(ex);
        }

        public void ConfirmException(Exception ex)
        {
            ConfirmException(ex, null);
        }
        /// <summary>
        /// Returns at once and leaves the answer to UserExceptionConfirmed. The blocking Confirm
        /// call runs on a new thread that is started and never joined.
        /// </summary>
        public void ConfirmException(Exception ex, object userState)
        {
            // Execute on a new thread
            // so that this method can return immediately
            System.Threading.Thread t = new System.Threading.Thread(
                () => {
                    string message = PresenterCommonStrings.IDS_ConfirmException;
                    // The bool from Confirm becomes Yes when true and No when false. userState is
                    // copied into the event args so the caller can match the answer to its
                    // request.
                    bool response = LocalShellHandler.Confirm(message);
                    if (UserExceptionConfirmed != null)
                    {
                        var e = new UserExceptionConfirmationEventArgs();
                        e.Confirmation = response
                                       ? UserExceptionConfirmation.Yes
                                       : UserExceptionConfirmation.No;
                        e.UserState = userState;

                        // The event is raised on the worker thread, so subscribers that touch the
                        // UI must marshal back to it themselves.
                        UserExceptionConfirmed(this, e);
                    }
                });
            t.Start();
        }

        public event EventHandler<UserExceptionConfirmationEventArgs>
                                  UserExceptionConfirmed;

        /// <summary>
        /// Walks the InnerException chain recursively and returns true at the first
        /// ServiceRemoteException whose type is AccessRights. A null exception returns false, and
        /// so does any exception thrown during the walk.
        /// </summary>
        bool HasRemoteAccessRightsException(Exception ex)
        {
            try
            {
                if (ex != null)
                {
                    // The "as" cast gives null for other exception types, and the helper below
                    // treats null as false, so the search carries on into InnerException.
                    if (ServiceRemoteExceptionHasRemoteAccessRightsException(ex as ServiceRemoteException)
                    || HasRemoteAccessRightsException(ex.InnerException))
                        return true;
                }
            }
            catch (Exception)
            {
            }

            return false;
        }
        bool ServiceRemoteExceptionHasRemoteAccessRightsException(ServiceRemoteException serviceRemoteException)
        {
            return serviceRemoteException != null && (serviceRemoteException.RemoteExceptionType == ServiceRemoteException.RemoteExceptionTypeEnum.AccessRights);
        }

        // Runs recursively thru ex and its inner exceptions to find an exception
        // of the given type.
        bool HasAnExceptionOfType(Exception ex, Type type)
        {
            // Matches on exact GetType equality, so a subclass of the requested type does not
            // count. Example: looking for ServiceConnectionException finds it only when some
            // exception in the chain has exactly that runtime type.
            try
            {
                if (ex != null)
                {
                    if (ex.GetType() == type
                     || HasAnExceptionOfType(ex.InnerException, type))
                        return true;
                }
            }
            catch (Exception)
            {
            }

            return false;
        }

        // Returns the full chain of exception messages.
        string GetInnerMessage(Exception ex)
        {
            // Each message is followed by a newline. For outer "A" with inner "B" the result is
            // "A\nB\n", and a null exception gives the empty string.
            string message = string.Empty;
            if (ex != null)
            {
                message += ex.Message + Environment.NewLine + GetInnerMessage(ex.InnerException);
            }
            return message;
        }

        // Returns the full chain of exception stack traces.
        string GetInnerStackTrace(Exception ex)
        {
            // Same chain walk as GetInnerMessage, using stack traces. A null StackTrace adds only
            // the newline.
            string result = string.Empty;
            if (ex != null)
            {
                result += ex.StackTrace + Environment.NewLine + GetInnerStackTrace(ex.InnerException);
            }
            return result;
        }

        void ReportExceptionOnClient(Exception exception)
        {
            // Connection failures anywhere in the chain take the throttled path and never produce
            // the generic alert below.
            if (HasAnExceptionOfType(exception, typeof(ServiceConnectionException)))
            {
                ReportServiceConnectionExceptionOnClient();
                return;
            }
            string alertMessage = PresenterCommonStrings.IDS_TxtErrorNoColon;
            string detailMessage = string.Empty;
            string innerMessage = string.Empty;

            // With a null exception, detail and inner stay empty, and the alert shows only the
            // header text and blank lines.
            if (exception != null)
            {
                detailMessage += Environment.NewLine + exception.Message;
                // Starts at InnerException because the top-level message is already in
                // detailMessage.
                innerMessage = GetInnerMessage(exception.InnerException);
            }

            // Layout: header, newline, newline plus top message, two newlines, then the inner
            // message chain. The exception object itself is also passed to Alert.
            LocalShellHandler.Alert(alertMessage
             + Environment.NewLine
             + detailMessage
             + Environment.NewLine + Environment.NewLine
             + innerMessage
             , exception);
        }

        // Ensure that the UNC reachability exception is shown one time per presenter only
        void ReportServiceConnectionExceptionOnClient()
        {
            // Clearing the flag before the alert blocks further connection alerts until the timer
            // tick sets it again. Example: a failure at 0 s shows the alert, a second one at 0.5 s
            // is dropped, and one after the tick alerts again.
            if (m_showServiceConnectionError && (!BrowserMustHideServiceConnectionError))
            {
                m_showServiceConnectionError = false;
                string alertMessage = PresenterCommonStrings.IDS_TxtServiceError;
                string detailMessage = PresenterCommonStrings.IDS_TxtVerifyConnexion;
                LocalShellHandler.Alert(alertMessage + Environment.NewLine + detailMessage);
                // The IsEnabled check keeps the tick handler from being attached twice while a
                // countdown is already running.
                if (!PollingTimer.IsEnabled)
                {
                    PollingTimer.Tick += this.TimerShowServiceConnectionError_Tick;
                    PollingTimer.Start();
                }
            }
        }

        DispatcherTimer PollingTimer
        {
            get
            {
                if (m_pollingTimer == null)
                {
                    // Created lazily on first use and reused afterwards. The one-second interval
                    // sets how long connection alerts stay suppressed.
                    m_pollingTimer = new DispatcherTimer();
                    m_pollingTimer.Interval = TimeSpan.FromSeconds(1);
                }
                return m_pollingTimer;
            }
        }

        /// <summary>
        /// Makes the throttle one-shot: the handler detaches and stops the timer, so the next
        /// connection alert starts a fresh countdown.
        /// </summary>
        private void TimerShowServiceConnectionError_Tick(object sender, EventArgs e)
        {
            var timer = sender as DispatcherTimer;
            if (timer != null)
            {
                // Reenable the UNC reachability exception alert for consequent RemoteExceptions
                timer.Tick -= this.TimerShowServiceConnectionError_Tick;
                timer.Stop();
            }
            // The flag is reset even if the sender is not a DispatcherTimer.
            m_showServiceConnectionError = true;

        }

        private bool BrowserMustHideServiceConnectionError
        {
            get
            {
                // Always false, so only m_showServiceConnectionError gates the connection alert.
                return false;
            }
        }

        void ReportExceptionOnServer(Exception exception)
        {
            // Any failure while reporting to the server is swallowed, so ReportException never
            // throws from this step.
            try
            {
                // All three must hold: a reporter is set, the chain contains no
                // ServiceConnectionException, and LogErrorOnServer is on. Both are off by
                // ServerErrorHandler's defaults, so nothing is sent until they are configured.
                if (ServerErrorHandler.ErrorServerReporter != null
                && !HasAnExceptionOfType(exception, typeof(ServiceConnectionException))
                && ServerErrorHandler.LogErrorOnServer)
                {
                    ServerErrorHandler.ErrorServerReporter.ReportErrorOnServer(exception, m_presenterContext);
                }
            }
            catch (Exception)
            {
            }
        }

        void m_errorServerReporter_OnErrorOnServerReported()
        {
        }
        /// <summary>
        /// Returns true in each of the three branches whenever the presenter context is an
        /// IPresenterContext. The branches differ only in their comments.
        /// </summary>
        bool HandleInvalidTokenException()
        {
            try
            {
                // A Context that is not an IPresenterContext, or is null, makes the cast fail and
                // the method returns false, so reporting continues.
                IPresenterContext context = m_presenterContext as IPresenterContext;
                if (context != null)
                {
                    if (context.IsEmbedded)
                    {
                        // Internal session error (Security rights, corrupted session, no informations available, etc.)
                        // We have to close gracefully the session and if it is required initiate a deploy.
                        return true;
                    }
                    else if (context.SessionManager.IsUserLoggedIn)
                    {
                        // In this case, we may be dealing with an external connection. So, we have to
                        // request a logout and return to the catalog presenter.
                        return true;
                    }
                    else
                        //The user is not logged in, we have to present the splash screen, the user will be able to log in
                        return true;
                }
            }
            catch (Exception)
            {
            }

            return false;
        }
        #endregion IErrorReporter implementation and related code
        #region IComponentLogger Implementation
        public string FileLoggerPath
        {
            // Null when no file logger exists; otherwise the logger's path.
            get { return m_fileComponentLogger?.Path; }
        }
        public Renmevik.Component.ReporterLib.LoggingLevel InternalLoggingLevel
        {
            get { return m_internalLoggingLevel; }
            // The file logger created in the constructor keeps the level it was given there.
            set { m_internalLoggingLevel = value; }
        }

        public void Log(LoggingEventArgs args)
        {
            // Only the specialised LogError, LogWarning, LogVerbose and LogInfo overloads are
            // supported; this entry point always throws.
            throw new NotSupportedException();
        }
        public void LogError(Exception exception)
        {
            // Like the other short overloads below, this forwards with a skip count of 1 to the
            // overload that takes skipFramesCount.
            LogError(exception, 1);
        }
        public void LogError(Exception exception, int skipFramesCount)
        {
            // Each logger method writes to logcat first, under the tag "renmevik" with the managed
            // thread id appended, and then forwards to the file logger if one exists.
            Android.Util.Log.Error("renmevik", "{0}, in threadId = {1}"
                                , ExceptionFactory.ExceptionAsString(exception)
                                , System.Threading.Thread.CurrentThread.ManagedThreadId);

            if (m_fileComponentLogger != null)
            {
                m_fileComponentLogger.LogError(exception, skipFramesCount);
            }
        }
        public void LogError(string context, Exception exception)
        {
            LogError(context, exception, 1);
        }
        public void LogError(string context, Exception exception, int skipFramesCount)
        {
            // The context string is placed before "--->" so the logcat line reads as context
            // followed by the formatted exception.
            Android.Util.Log.Error("renmevik", "{0} ---> {1}, in threadId = {2}"
                , context
                                , ExceptionFactory.ExceptionAsString(exception)
                                , System.Threading.Thread.CurrentThread.ManagedThreadId);
            if (m_fileComponentLogger != null)
            {
                m_fileComponentLogger.LogError(context, exception, skipFramesCount);
            }
        }
        public void LogError(string message)
        {
            LogError(message, 1);
        }
        public void LogError(string message, int skipFramesCount)
        {
            Android.Util.Log.Error("renmevik", "{0}, in threadId = {1}"
                , message
                , System.Threading.Thread.CurrentThread.ManagedThreadId);
            if (m_fileComponentLogger != null)
            {
                m_fileComponentLogger.LogError(message, skipFramesCount);
            }
        }
        public void LogWarning(string message)
        {
            LogWarning(message, 1);
        }
        public void LogWarning(string message, int skipFramesCount)
        {
            Android.Util.Log.Warn("renmevik", "{0}, in threadId = {1}"
                ,message
                , System.Threading.Thread.CurrentThread.ManagedThreadId);
            if (m_fileComponentLogger != null)
            {
                m_fileComponentLogger.LogWarning(message, skipFramesCount);
            }
        }
        public void LogVerbose(string message)
        {
            LogVerbose(message, 1);
        }
        public void LogVerbose(string message, int skipFramesCount)
        {
            Android.Util.Log.Verbose("renmevik", "{0}, in threadId = {1}", message
                , System.Threading.Thread.CurrentThread.ManagedThreadId);
            if (m_fileComponentLogger != null)
            {
                m_fileComponentLogger.LogVerbose(message, skipFramesCount);
            }
        }
        public void LogInfo(string message)
        {
            LogInfo(message, 1);
        }
        public void LogInfo(string message, int skipFramesCount)
        {
            Android.Util.Log.Info("renmevik", "{0}, in threadId = {1}", message
                , System.Threading.Thread.CurrentThread.ManagedThreadId);
            if (m_fileComponentLogger != null)
            {
                m_fileComponentLogger.LogInfo(message, skipFramesCount);
            }
        }
        #endregion IComponentLogger Implementation
        private object m_presenterContext;
        private DependencyObject m_commandHandler;

        /// <summary>
        /// When true, the next service connection failure may show an alert.
        /// ReportServiceConnectionExceptionOnClient clears it and the timer tick sets it again.
        /// </summary>
        private bool m_showServiceConnectionError;
        // Note: This is not a reliable way of getting the appropriate Activity as the activity could
        // be recycled but it will work for our current needs
        Android.Content.Context m_activityContext;
        /// <summary>
        /// Lazily created by PollingTimer; stays null until the first connection alert.
        /// </summary>
        DispatcherTimer m_pollingTimer;
        ServerErrorHandler m_serverErrorHandler;
        LocalShellHandler m_localShellManager;
        FullscreenHandler m_fullscreenHandler;
        BrowserManager m_browserManager;
        private Android.OS.Handler m_uiHandler;
        private FileComponentLogger m_fileComponentLogger;
        LoggingLevel m_internalLoggingLevel;
        #region UI commands
        #endregion UI commands
    }
    #endregion PresenterUIHandler class

    #region ServerErrorHandler class
    // This class handle that we report error on the server or not, depends on the settings
    // mostly used in DEBUG mode.
    public class ServerErrorHandler : IServerErrorHandler
    {
        public ServerErrorHandler()
        {
            // Defaults: no server logging and no reporter. ReportExceptionOnServer needs both set
            // before anything is sent.
            m_logErrorOnServer = false;
            m_errorServerReporter = null;
        }
        public Renmevik.Common.IErrorServerReporter ErrorServerReporter
        {
            get
            { return m_errorServerReporter; }
            // Detaches the handler from the previous reporter before attaching it to the new one,
            // so a replaced reporter no longer calls back here. Delegate removal works with a
            // fresh delegate because delegates compare by target and method.
            set
            {
                if (m_errorServerReporter != null)
                    m_errorServerReporter.OnErrorOnServerReported -= new ErrorOnServerReportedHandler(OnErrorOnServerReported);

                m_errorServerReporter = value;

                if (m_errorServerReporter != null)
                    m_errorServerReporter.OnErrorOnServerReported += new ErrorOnServerReportedHandler(OnErrorOnServerReported);
            }
        }
        /// <summary>
        /// Read by ReportExceptionOnServer as the switch that enables server reporting.
        /// </summary>
        public bool LogErrorOnServer
        {
            get { return m_logErrorOnServer; }
            set { m_logErrorOnServer = value; }
        }

        #region Private implementation
        void OnErrorOnServerReported()
        {
        }
        #endregion Private implementation
        private bool m_logErrorOnServer;
        private Renmevik.Common.IErrorServerReporter m_errorServerReporter;
    }
    #endregion ServerErrorHandler class

    #region ActivityResumedCallback
    /// <summary>
    /// Enables us to track the last activity that has been resumed for the first time within the app
    /// </summary>
    public class ActivityResumedCallback : Java.Lang.Object,
                                           Android.App.Application.IActivityLifecycleCallbacks
    {
        public ActivityResumedCallback(PresenterUIHandler presenterUIHandler)
        {
            // Stores the handler so each resume can update its ActivityContext. The other
            // lifecycle callbacks in this class are empty.
            m_presenterUIHandler = Guard.ArgumentNull("presenterUIHandler", presenterUIHandler);
        }

        #region IActivityLifecycleCallbacks implementation

        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
        }

        public void OnActivityDestroyed(Activity activity)
        {
        }

        public void OnActivityPaused(Activity activity)
        {
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
        }

        public void OnActivityStarted(Activity activity)
        {
        }

        public void OnActivityStopped(Activity activity)
        {
        }

        public void OnActivityResumed(Activity activity)
        {
            // Runs on every resume, not only the first, so after each resume the handler and its
            // fullscreen and shell handlers point at that activity.
            m_presenterUIHandler.ActivityContext = activity;
        }
        #endregion IActivityLifecycleCallbacks implementation

        private PresenterUIHandler m_presenterUIHandler;
    }
    #endregion ActivityResumedCallback
}
