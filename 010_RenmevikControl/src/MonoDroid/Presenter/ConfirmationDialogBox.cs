/*
 * Lets a worker thread ask a yes/no or three-way question and block until the user answers in an
 * AlertDialog on the UI thread. ConfirmPrivate and Confirm(string) store the texts in shared
 * fields, reset a manual-reset event, post Show through the UI Handler, and wait on the event. The
 * button handlers record the choice and set the event, which wakes the caller. The activity
 * context must be set before asking; if it is null the caller gets Negative at once. When the
 * context changes, an open dialog is dismissed and rebuilt on the new activity from the stored
 * texts.
 */
using Android.Content;
using Android.OS;
using AndroidX.AppCompat.App;
using Renmevik.Control.Presenter.Resources;
using System;
using System.Threading;

namespace Renmevik.Control.MonoDroid.Presenter
{
	class ConfirmationDialogBox
	{
		Context m_activityContext;
		string m_title;
		string m_confirmationMsg;
		string m_button1Text;
		string m_button2Text;
		string m_button3Text;
		AlertDialog m_confirmDialogBox;
		Handler m_uiHandler;
		/// <summary>
		/// Manual reset: once a button sets it, it stays signalled until the next question resets
		/// it.
		/// </summary>
		EventWaitHandle m_confirmationWaitHandle;
		/// <summary>
		/// Written on the UI thread by a button handler and read by the waiting thread after the
		/// event is set.
		/// </summary>
		ConfirmationSelection m_selection;

		public ConfirmationDialogBox (Handler uiHandler)
		{
			m_uiHandler = uiHandler;
			m_confirmationWaitHandle = new EventWaitHandle(false, EventResetMode.ManualReset);
		}
		
		public Context ActivityContext
		{
			protected get
			{
				return m_activityContext;
			}

			set
			{
				// Assigning the same context again does nothing, so an open dialog is not rebuilt.
				if (m_activityContext != value)
				{
					m_activityContext = value;
					SwitchActivityContext();
				}
			}
		}

        public bool Confirm(string confirmText, string button1Text, string button2Text)
        {
            // A null title means Show sets no title on the dialog.
            return Confirm(null, confirmText, button1Text, button2Text);
        }

        public bool Confirm(string title, string confirmText, string button1Text, string button2Text)
        {
            var selection = ConfirmPrivate(title, confirmText, button1Text, button2Text, null);
            // Both Negative and Neutral give false here.
            return selection == ConfirmationSelection.Positive;
        }

        public int Confirm(string title, string confirmText, string button1Text, string button2Text, string button3Text)
        {
            var selection = ConfirmPrivate(title, confirmText, button1Text, button2Text, button3Text);
            // Returns the numeric value of the ConfirmationSelection member chosen, so callers
            // compare against those enum values.
            return (int)selection;
        }

        ConfirmationSelection ConfirmPrivate(string title, string confirmText, string button1Text, string button2Text, string button3Text)
        {
            // Waiting on the UI thread would block the looper that must run Show and the click
            // handlers, so the event would never be set.
            if (m_uiHandler.Looper.Equals(Looper.MyLooper()))
            {
                throw new SystemException("Can not call ConfirmDialogBox.Confirm from UI thread");
            }
            // Negative is preset so a missing context, or a failure to show the dialog, answers
            // no.
            m_selection = ConfirmationSelection.Negative;
            if (ActivityContext != null)
            {
                m_title = title;
                m_confirmationMsg = confirmText;
                m_button1Text = button1Text;
                m_button2Text = button2Text;
                m_button3Text = button3Text;
                // The signal is cleared before the dialog is posted, so a click handled at once
                // is not lost.
                m_confirmationWaitHandle.Reset();
                Show();
                m_confirmationWaitHandle.WaitOne();
            }
            return m_selection;
        }

        public bool Confirm(string confirmText)
        {
            // Same UI-thread guard and wait sequence as ConfirmPrivate, with localized Yes/No
            // buttons and no third button.
            if (m_uiHandler.Looper.Equals(Looper.MyLooper()))
            {
                throw new SystemException("Can not call ConfirmDialogBox.Confirm from UI thread");
            }
            m_selection = ConfirmationSelection.Negative;
            if (ActivityContext != null)
            {
                m_confirmationMsg = confirmText;
                m_button1Text = PresenterCommonStrings.IDS_Yes;
                m_button2Text = PresenterCommonStrings.IDS_No;
                m_button3Text = null;
                m_confirmationWaitHandle.Reset();
                Show();
                m_confirmationWaitHandle.WaitOne();
            }
            return m_selection == ConfirmationSelection.Positive;
        }

        /// <summary>
        /// The dialog is built when the posted lambda runs on the UI thread, from whatever the
        /// shared fields hold at that moment.
        /// </summary>
        protected void Show()
        {
            m_uiHandler.Post(() =>
            {
                try
                {
                    if (ActivityContext != null)
                    {
                        var builder = new AlertDialog.Builder(ActivityContext);
                        if (m_title != null)
                        {
                            builder.SetTitle(m_title);
                        }
                        builder.SetMessage(m_confirmationMsg);
                        // With cancel disabled, Back cannot close the dialog, so the waiting
                        // thread is released only by a button or the catch below.
                        builder.SetCancelable(false);
                        builder.SetPositiveButton(m_button1Text, OnConfirmPositive);
                        // Only the positive button is always added; the negative and neutral
                        // buttons appear only when their texts are non-null.
                        if(m_button2Text != null)
                        {
                            builder.SetNegativeButton(m_button2Text, OnConfirmNegative);
                        }
                        if (m_button3Text != null)
                        {
                            builder.SetNeutralButton(m_button3Text, OnConfirmNeutral);
                        }
                        m_confirmDialogBox = builder.Create();
                    }
                    // When no activity is attached, the previously created dialog is shown again.
                    m_confirmDialogBox.Show();
                }
                catch (Exception)
                {
                    // No dialog could be shown (none left, or its activity is gone): the caller
                    // gets the default answer instead of waiting for a click that cannot come.
                    m_confirmDialogBox = null;
                    m_confirmationWaitHandle.Set();
                }
            });
        }

        /// <summary>
        /// Called only when the context actually changes. If no dialog is open there is nothing to
        /// move.
        /// </summary>
        protected void SwitchActivityContext()
        {
            if (m_confirmDialogBox == null)
                return;
            // Dismiss runs on the old activity. The finally block calls Show even if Dismiss
            // throws, so the caller keeps waiting for an answer from the new activity. If the new
            // context is null, Show has no dialog to show; the catch there sets the event and the
            // caller gets Negative.
            try
            {
                m_confirmDialogBox.Dismiss();
                m_confirmDialogBox = null;
            }
            catch (Exception)
            {
            }
            finally
            {
                Show();
            }
        }

        /// <summary>
        /// The selection is written before the event is set, so the woken thread reads the chosen
        /// value. The dialog reference is cleared afterwards so a later activity switch does not
        /// re-show an answered dialog.
        /// </summary>
        public void OnConfirmPositive(object sender, DialogClickEventArgs e)
        {
            m_selection = ConfirmationSelection.Positive;
            m_confirmationWaitHandle.Set();
            m_confirmDialogBox = null;
        }

        public void OnConfirmNegative(object sender, DialogClickEventArgs e)
        {
            m_selection = ConfirmationSelection.Negative;
            m_confirmationWaitHandle.Set();
            m_confirmDialogBox = null;
        }

        public void OnConfirmNeutral(object sender, DialogClickEventArgs e)
        {
            m_selection = ConfirmationSelection.Neutral;
            m_confirmationWaitHandle.Set();
            m_confirmDialogBox = null;
        }
    }
}
