/*
 * Carries out the view model's shell requests on Android. Alerts are posted to the UI thread and
 * built there. Confirmations go to a ConfirmationDialogBox: the blocking overloads must be called
 * off the UI thread, while the callback overloads wait on a new thread and dispatch the answer
 * through ExtendedDispatcher. MessageBoxOpened is raised before each confirmation and each alert
 * that is actually shown. An alert that carries an exception adds a Report button, which copies
 * the log files into the app's external files directory and sends them through a chooser with a
 * text report built from the exception chain.
 */
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Util;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using Renmevik.Component.ReporterLib;
using Renmevik.ViewModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Renmevik.Control.MonoDroid.Presenter
{
	class LocalShellHandler : ILocalShellHandler
	{
		Context m_activityContext;
        string m_alertString;
        string m_alertTitle;
        Handler m_uiHandler;
		ConfirmationDialogBox m_confirmationDlg;
        /// <summary>
        /// Set by the most recently shown alert and read by OnReportException when Report is
        /// pressed.
        /// </summary>
        Exception m_exceptionToReport;
        PresenterUIHandler m_presenterUIHandler;

        /// <summary>
        /// Content authority passed to FileProvider.GetUriForFile. It has to match a FileProvider
        /// declared by the app, or no share URI can be made.
        /// </summary>
        string m_fileProviderAuthorities;

        public event MessageBoxOpenedHandler MessageBoxOpened;

        public LocalShellHandler(PresenterUIHandler presenterUIHandler, string fileProviderAuthorities)
		{
            m_presenterUIHandler = presenterUIHandler;
            m_fileProviderAuthorities = fileProviderAuthorities;

            // The parameterless Handler binds to the looper of the constructing thread, so this
            // object must be created on the UI thread for posted alerts and dialogs to run there.
            m_uiHandler = new Handler();
			m_confirmationDlg = new ConfirmationDialogBox(m_uiHandler);
		}

		public Context ActivityContext
		{
			get
			{
				return m_activityContext;
			}

			set
			{
				m_activityContext = value;
				// Forwarding the context lets an open confirmation move to the new activity.
				m_confirmationDlg.ActivityContext = value;
			}
		}
		
		/// <summary>
		/// Alert text is stored in the shared fields on the UI thread just before each alert is
		/// shown, so every posted alert keeps its own text.
		/// </summary>
		public void Alert (string s)
        {
            m_uiHandler.Post (() =>
            {
                m_alertString = s;
                m_alertTitle = null;
                AlertOnUIThread(null);
            });
        }

        public void Alert(string t, string s, Exception ex)
        {
            // Same as Alert(string), but the alert gets a title and, when ex is non-null, a Report
            // button.
            m_uiHandler.Post(() =>
            {
                m_alertString = s;
                m_alertTitle = t;
                AlertOnUIThread(ex);
            });
        }

        public void Alert(string s, Exception ex)
        {
            m_uiHandler.Post(() =>
            {
                m_alertString = s;
                m_alertTitle = null;
                AlertOnUIThread(ex);
            });
        }

		
    	/// <summary>
    	/// Blocks until the user answers. It throws SystemException on the UI thread, and answers
    	/// false at once when no activity is set.
    	/// </summary>
    	public bool Confirm(string confirmText)
		{
            // The event is raised before the dialog box is asked to show anything, even when no
            // activity is set.
            NotifyMessageBoxOpened();
            return m_confirmationDlg.Confirm(confirmText);
        }

        public bool Confirm(string confirmText, string button1Text, string button2Text)
        {
            NotifyMessageBoxOpened();
            return m_confirmationDlg.Confirm(confirmText, button1Text, button2Text);
        }

        public bool Confirm(string title, string confirmText, string button1Text, string button2Text)
        {
            NotifyMessageBoxOpened();
            return m_confirmationDlg.Confirm(title, confirmText, button1Text, button2Text);
        }

        /// <summary>
        /// The wait runs on a new thread, so this returns immediately and the caller may be on the
        /// UI thread. The answer reaches confirmHandler through the dispatcher; with a null handler
        /// the answer is dropped.
        /// </summary>
        public void Confirm(string title, string confirmText, string button1Text, string button2Text, ConfirmHandler confirmHandler)
        {
            NotifyMessageBoxOpened();
            var t = new Thread(() =>
                {
                    var ok = m_confirmationDlg.Confirm(title, confirmText, button1Text, button2Text);
                    if (confirmHandler != null)
                    {
                        Renmevik.Common.ExtendedDispatcher.Dispatcher.BeginInvoke(() => confirmHandler(ok));
                    }
                }
            );
            t.Start();
        }

        public int Confirm(string title, string confirmText, string button1Text, string button2Text, string button3Text)
        {
            NotifyMessageBoxOpened();
            return m_confirmationDlg.Confirm(title, confirmText, button1Text, button2Text, button3Text);
        }

        /// <summary>
        /// Three-button form of the callback overload above. The handler receives the selection as
        /// an int.
        /// </summary>
        public void Confirm(string title, string confirmText, string button1Text, string button2Text, string button3Text, MultiConfirmHandler confirmHandler)
        {
            NotifyMessageBoxOpened();
            var t = new Thread(() =>
            {
                var selection = m_confirmationDlg.Confirm(title, confirmText, button1Text, button2Text, button3Text);
                if (confirmHandler != null)
                {
                    Renmevik.Common.ExtendedDispatcher.Dispatcher.BeginInvoke(() => confirmHandler(selection));
                }
            }
            );
            t.Start();
        }

        /// <summary>
        /// File dialogs and clipboard access throw NotSupportedException on this platform.
        /// </summary>
        public FileInfo FileDialog(bool multiSelect, string filter)
		{
			throw new NotSupportedException();
		}

		public bool SetClipboardText(string text)
		{
			throw new NotSupportedException();
		}

		public string GetClipboardText()
		{
			throw new NotSupportedException();
		}

        public bool CanOpenUrl(string url)
        {
            // True only when a non-null activity is set, the URL is non-empty, and at least one
            // installed activity resolves an ACTION_VIEW intent for the parsed URI.
            var returnValue = false;

            if (m_activityContext != null && !string.IsNullOrEmpty(url))
            {
                var webIntent = new Intent(Intent.ActionView);
                webIntent.SetData(Android.Net.Uri.Parse(url));

                var packageManager = m_activityContext.PackageManager;
                var activities = packageManager.QueryIntentActivities(webIntent, 0);
                if (activities.Count > 0)
                {
                    returnValue = true;
                }
            }
            return returnValue;
        }

        public void OpenUrl(string url)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// There is nothing to do here; the alert closes itself when the button is clicked.
        /// </summary>
        public void OnAlertPositive(object sender, DialogClickEventArgs e)
		{
		}

		/// <summary>
		/// Report button handler. It does nothing without an activity or a stored exception. The
		/// subject reads "&lt;label or package name&gt; &lt;version name&gt; Error", and the body
		/// is BuildExceptionMessage's text. The read-URI grant lets the receiving app open the
		/// attached content URIs. The dialog is dismissed only after the chooser has started.
		/// </summary>
		public void OnReportException(object sender, DialogClickEventArgs e)
		{
            if (m_activityContext == null || m_exceptionToReport == null)
                return;

            var applicationName = m_activityContext.ApplicationInfo.NonLocalizedLabel != null ?
                                m_activityContext.ApplicationInfo.NonLocalizedLabel.ToString() : m_activityContext.ApplicationInfo.PackageName;

            PackageInfo pInfo = m_activityContext.PackageManager.GetPackageInfo(m_activityContext.PackageName, 0);
            var applicationVersion = pInfo.VersionName;
            Intent intent = new Intent(Intent.ActionSendMultiple);
            intent.SetFlags(ActivityFlags.GrantReadUriPermission);
            intent.SetType("text/plain");
            intent.PutExtra(Intent.ExtraEmail, new String[] { "error.report@vendor.example" });
            intent.PutExtra(Intent.ExtraSubject, applicationName + " " + applicationVersion + " " + "Error");
            intent.PutExtra(Intent.ExtraText, this.BuildExceptionMessage(m_exceptionToReport));
            
            var uriList = new List<Android.Net.Uri>();

            // Logs are copied here because FileProvider can share files only from directories it
            // is configured for.
            var externalFilesDir = m_activityContext.ApplicationContext.GetExternalFilesDir(null);
            var reportDirectory = System.IO.Path.Combine(externalFilesDir.AbsolutePath, "RenmevikLog");
            if (!System.IO.Directory.Exists(reportDirectory))
            {
                System.IO.Directory.CreateDirectory(reportDirectory);
            }

            // Include the log files
            if (!string.IsNullOrEmpty(m_presenterUIHandler.FileLoggerPath))
            {
                var loggerFile = new FileInfo(m_presenterUIHandler.FileLoggerPath);
                var loggerDirectory = loggerFile.DirectoryName;
                // Every file in the logger's directory is attached, not just the current log.
                // Copies overwrite earlier ones of the same name.
                var loggerFilePaths = Directory.GetFiles(loggerDirectory);
                foreach (var fileName in loggerFilePaths)
                {
                    var file = new FileInfo(fileName);
                    if (file.Exists)
                    {
                        var destination = System.IO.Path.Combine(reportDirectory, file.Name);
                        File.Copy(fileName, destination, true);
                        var uri = FileProvider.GetUriForFile(
                            m_activityContext, m_fileProviderAuthorities,
                            new Java.IO.File(destination));
                        uriList.Add(uri);
                    }
                }
            }

            // An empty list still produces an empty stream extra, so the report is sent with text
            // only.
            var parcelableArray = uriList.ToArray();
            intent.PutParcelableArrayListExtra(Intent.ExtraStream, parcelableArray);

            m_activityContext.StartActivity(Intent.CreateChooser(intent, "Error Reporting..."));

            ((AlertDialog)sender).Dismiss();
		}

        /// <summary>
        /// Builds the report in fixed sections: device info, Reason (outer message), Type (chain),
        /// Details (inner messages), StackTrace (whole chain) and Help Data. A null exception gives
        /// an empty string.
        /// </summary>
        string BuildExceptionMessage(Exception exception)
        {
            if (exception == null)
            {
                return string.Empty;
            }

            var exceptionDetails = string.Empty;

            exceptionDetails += "OS version : " + Build.VERSION.Release + System.Environment.NewLine;
            exceptionDetails += "Device : " + Build.Device + System.Environment.NewLine;
            exceptionDetails += "Model (and Product): " + Build.Model + " (" + Build.Product + ")" + System.Environment.NewLine + System.Environment.NewLine;

            string reason = exception.Message;
            exceptionDetails += "Reason : " + reason + System.Environment.NewLine + System.Environment.NewLine;

            var type = GetType(exception);
            exceptionDetails += "Type : " + type + System.Environment.NewLine + System.Environment.NewLine;

            exceptionDetails += "Details : " + this.GetInnerMessage(exception.InnerException) + System.Environment.NewLine;

            var stackTrace = GetInnerStackTrace(exception);
            exceptionDetails += "StackTrace : " + stackTrace + System.Environment.NewLine;

            var exceptionHelpData = GetHelpData(exception);
            exceptionDetails += "Help Data : " + exceptionHelpData;

            return exceptionDetails;
        }

        /// <summary>
        /// Lists the type of each exception in the chain, one per line, each indented two spaces
        /// more than the one before. For an InvalidOperationException wrapping an IOException, the
        /// result is "System.InvalidOperationException", a newline, then "  System.IO.IOException".
        /// </summary>
        string GetType(Exception exception)
        {
            var exceptionType = string.Empty;

            Exception ex = exception;
            var indent = "";
            var sep = "";
            while (ex != null)
            {
                exceptionType += sep + indent + ex.GetType().ToString();
                ex = ex.InnerException;
                indent += "  ";
                sep = System.Environment.NewLine;
            }

            return exceptionType;
        }

        string GetInnerMessage(Exception ex)
        {
            var message = string.Empty;
            if (ex != null)
            {
                // Recursion starts at the inner exception, so the outer message appears only under
                // Reason. Each message ends with a newline.
                message += ex.Message + System.Environment.NewLine + GetInnerMessage(ex.InnerException);
            }
            return message;
        }

        string GetInnerStackTrace(Exception ex)
        {
            var stackTrace = string.Empty;
            if (ex != null)
            {
                // Unlike GetInnerMessage, this is called with the outer exception, so its trace
                // comes first, followed by each inner one.
                stackTrace += ex.StackTrace + System.Environment.NewLine + GetInnerStackTrace(ex.InnerException);
            }
            return stackTrace;
        }

        string GetHelpData(Exception exception)
        {
            string exceptionTypeAndHelpData = string.Empty;
            if (exception == null)
            {
                return exceptionTypeAndHelpData;
            }

            // For each exception in the chain, writes its type, then its help-data entries as
            // indented "key = value" lines, or "no help data" when the entry is missing or null.
            for (Exception ex = exception; ex != null; ex = ex.InnerException)
            {
                exceptionTypeAndHelpData += ex.GetType()?.ToString() + System.Environment.NewLine;

                if (ex.Data.Contains(ExceptionFactory.HELPDATA_INDEX))
                {
                    var helpData = (Dictionary<string, string>)ex.Data[ExceptionFactory.HELPDATA_INDEX];
                    if (helpData != null)
                    {
                        foreach (var helpDataEntry in helpData)
                        {
                            exceptionTypeAndHelpData += "  " + helpDataEntry.Key + " = " + helpDataEntry.Value + "\n";
                        }
                    }
                    else
                    {
                        exceptionTypeAndHelpData += "  no help data\n";
                    }
                }
                else
                {
                    exceptionTypeAndHelpData += "  no help data\n";
                }
            }

            return exceptionTypeAndHelpData;
        }
        static string FormatText (string originalText){
			// Turns each literal backslash-n sequence into a real line break.
			return originalText.Replace ("\\n", System.Environment.NewLine);
		}

        void NotifyMessageBoxOpened ()
        {
            // Raised on the calling thread, which for alerts is the UI thread.
            if (this.MessageBoxOpened != null)
            {
                this.MessageBoxOpened ();
            }
        }

		void AlertOnUIThread(Exception ex)
        {
            // Without an activity, only the text is logged. MessageBoxOpened is not raised in this
            // case.
            if (m_activityContext == null)
			{
				Android.Util.Log.Error("Alert", "Cannot open alert box");
				Android.Util.Log.Error("Message was", m_alertString);
				return;				
			}

			NotifyMessageBoxOpened ();

			try
			{
                // Each shown alert overwrites the stored exception, so Report sends whichever
                // exception was shown last.
                m_exceptionToReport = ex;

				AlertDialog.Builder builder = new AlertDialog.Builder(m_activityContext);
				if (!string.IsNullOrEmpty(m_alertTitle))
				{
					builder.SetTitle(m_alertTitle);
				}

                var alertString = m_alertString;
                if (ex != null)
                {
                    // The full ex.ToString() text, including type and stack, is shown under the
                    // message.
                    alertString += System.Environment.NewLine + ex.ToString();
                }

				if (!string.IsNullOrEmpty(alertString))
				{
					builder.SetMessage(alertString);
				}
				// Not cancelable, so the dialog closes only through OK or Report.
				builder.SetCancelable(false);
				builder.SetPositiveButton(Control.Presenter.Resources.PresenterCommonStrings.IDS_OK, OnAlertPositive);
                if (ex != null)
                {
                    builder.SetNegativeButton(Control.Presenter.Resources.PresenterCommonStrings.IDS_REPORT, OnReportException);
                }

				var dialog = builder.Create();
				dialog.Show();
			}
			catch (Java.Lang.Exception jle)
			{
				Android.Util.Log.Error("Unable to display alert dialog", jle.Message);
				Android.Util.Log.Error("Message was", m_alertString);				
			}

			// Cleared on every path that reaches here, shown or not. Each posted Alert sets its
			// own text first.
			m_alertString = null;
		}
	}
}
