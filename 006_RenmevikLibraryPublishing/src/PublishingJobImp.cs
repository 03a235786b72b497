/*
 * Runs DoWorkInternal on a background thread that Resume starts. Callers and the worker coordinate
 * through manual-reset events for resume, suspend and cancel. Resume, Suspend and Cancel set State
 * and those events from the caller's side, while the worker calls CheckUserRequest between steps
 * to block on a suspend or throw on a cancel. DoWork maps the outcome to Completed, Cancelled or
 * Error and raises the matching notification. Asynchronous steps wait through the response-event
 * helpers, and RetryOnExceptionType repeats failing steps with a cancellable pause.
 */
using System;
using System.Threading;
using Renmevik.Common;
using Renmevik.Component.ReporterLib;

namespace Renmevik.Library.Publishing
{
	/// <summary>
	/// Worker base of the publishing and transfer jobs: runs DoWorkInternal on its own thread,
	/// honours suspend and cancel requests between steps and reports state, progress and the end.
	/// </summary>
	public abstract class PublishingJobImp : IPublishingJob
	{
		protected Thread m_workerThread;
		protected ManualResetEvent m_resumeEvent = new ManualResetEvent(false);
		protected ManualResetEvent m_suspendEvent = new ManualResetEvent(false);
		protected ManualResetEvent m_cancelEvent = new ManualResetEvent(false);
		/// <summary>
		/// Set by AcknowledgeAsyncCallResponse from a callback and waited on by the worker in
		/// WaitAsyncCallResponse.
		/// </summary>
		private ManualResetEvent m_asyncCallResponseEvent = new ManualResetEvent(false);
		/// <summary>
		/// Cleared when DoWork starts and set just before HandleAsyncException runs.
		/// </summary>
		private bool m_concluding;
		private BackgroundWorkerState m_state = BackgroundWorkerState.Idle;
		private string m_name;
		private string m_description;
		private IComponentLogger m_logger;

		protected PublishingJobImp() : this(Guid.Empty)
		{
		}

		/// <summary>
		/// WorkLoad 1 gives every job equal weight in a contractor's Progress. WaitRetryTimeOut is
		/// in milliseconds because WaitBeforeRetry passes it to WaitOne.
		/// </summary>
		protected PublishingJobImp(Guid sessionId)
		{
			Id = Guid.NewGuid();
			SessionId = sessionId;
			WorkLoad = 1;
			WaitRetryTimeOut = 2000;
		}

		public Guid Id { get; private set; }
		public Guid SessionId { get; private set; }
		public float WorkLoad { get; set; }
		public int WaitRetryTimeOut { get; set; }
		public IAggregatedObject Extension { get; set; }
		public virtual bool RequiresNetwork { get { return true; } }
		public bool IsEndOfChain { get; set; }
		public Exception Error { get; protected set; }

		public virtual IComponentLogger Logger
		{
			get { return m_logger; }
			set { m_logger = value; }
		}

		public string Name
		{
			get { return m_name; }
			set { m_name = value; NotifyBackgroundWorkModified("Name"); }
		}

		public string Description
		{
			get { return m_description; }
			set { m_description = value; NotifyBackgroundWorkModified("Description"); }
		}

		public BackgroundWorkerState State
		{
			get { return m_state; }
			protected set
			{
				// Notifies only on a real change, so listeners see each transition once.
				if (m_state == value)
					return;
				m_state = value;
				NotifyBackgroundWorkModified("State");
			}
		}

		public bool IsAlive { get { return m_workerThread != null && m_workerThread.IsAlive; } }
		public bool IsRunning { get { return IsAlive && State == BackgroundWorkerState.Running; } }
		public virtual double Progress { get { return State == BackgroundWorkerState.Completed ? 1.0 : 0.0; } }
		public bool CanResume
		{
			get { return State == BackgroundWorkerState.Idle || State == BackgroundWorkerState.Ready || State == BackgroundWorkerState.Suspended; }
		}

		public event WorkFailedHandler BackgroundWorkFailed;
		public event WorkCompletedHandler BackgroundWorkCompleted;
		public event WorkModifiedHandler BackgroundWorkModified;

		public virtual void Resume()
		{
			// With a live thread, only a suspended or suspending worker is woken. Any other state
			// is left as it is.
			if (IsAlive)
			{
				if (State == BackgroundWorkerState.Suspended || State == BackgroundWorkerState.PendingSuspend)
				{
					State = BackgroundWorkerState.PendingResume;
					m_suspendEvent.Reset();
					m_resumeEvent.Set();
				}
				return;
			}
			// A finished or cancelled job is never restarted. Idle, Ready, Suspended and Error all
			// start a new thread.
			if (State == BackgroundWorkerState.Completed || State == BackgroundWorkerState.Cancelled)
				return;
			// Error and the events are cleared before the thread starts, so a stale cancel or
			// suspend cannot stop it at its first CheckUserRequest.
			Error = null;
			m_cancelEvent.Reset();
			m_suspendEvent.Reset();
			m_resumeEvent.Set();
			State = BackgroundWorkerState.PendingResume;
			m_workerThread = new Thread(DoWork) { IsBackground = true, Name = GetType().Name };
			m_workerThread.Start();
		}

		public virtual void Suspend()
		{
			// Without a thread it only records Suspended, and a later Resume still starts the
			// work.
			if (!IsAlive)
			{
				State = BackgroundWorkerState.Suspended;
				return;
			}
			State = BackgroundWorkerState.PendingSuspend;
			m_resumeEvent.Reset();
			m_suspendEvent.Set();
		}

		public virtual void Cancel()
		{
			// Without a thread it ends at once as Cancelled, and Resume will refuse to start it
			// afterwards.
			if (!IsAlive)
			{
				State = BackgroundWorkerState.Cancelled;
				Clear(true);
				return;
			}
			// A running worker notices this at its next CheckUserRequest, or sooner when
			// WaitAsyncCallResponse or WaitBeforeRetry wakes on the event.
			State = BackgroundWorkerState.PendingCancel;
			m_cancelEvent.Set();
		}

		public virtual void Clear(bool nuke)
		{
			m_asyncCallResponseEvent.Reset();
			m_suspendEvent.Reset();
		}

		private void DoWork()
		{
			m_concluding = false;
			try
			{
				PrepareWork();
				State = BackgroundWorkerState.Running;
				DoWorkInternal();
				CheckUserRequest();
				// A failure reported only through Error, for example by a sub-job callback, is
				// thrown so the job ends in Error rather than Completed.
				Exception error = Error;
				if (error != null)
					throw error;
				ConcludeWork();
			}
			catch (Exception ex)
			{
				m_concluding = true;
				HandleAsyncException(ex);
			}
		}

		protected virtual void PrepareWork()
		{
			LogVerbose(string.Format("{0}: preparing work ({1})", GetType().Name, Id));
		}

		protected abstract void DoWorkInternal();

		protected virtual void ConcludeWork()
		{
			State = BackgroundWorkerState.Completed;
			NotifyBackgroundWorkCompleted();
		}

		protected virtual void HandleAsyncException(Exception ex)
		{
			// Whatever ends the work while a cancel is pending is the cancel, unless an error was reported first.
			if ((BackgroundWorkerException.IsUserCancelException(ex) || m_cancelEvent.WaitOne(0)) && Error == null)
			{
				LogInfo(string.Format("{0}: cancelled ({1})", GetType().Name, Id));
				State = BackgroundWorkerState.Cancelled;
				Clear(true);
				return;
			}
			// An Error reported earlier is kept over the exception that surfaced later. The
			// cancelled path above raises no failure or completion event, only the State change.
			if (Error == null)
				Error = ex;
			State = BackgroundWorkerState.Error;
			if (BackgroundWorkFailed != null)
				BackgroundWorkFailed(this);
		}

		/// <summary>
		/// Blocks while a suspend is pending and throws a user-cancel exception when cancel was asked.
		/// </summary>
		protected virtual void CheckUserRequest()
		{
			// Either the set event or the PendingCancel state counts as a cancel request.
			if (m_cancelEvent.WaitOne(0) || State == BackgroundWorkerState.PendingCancel)
				throw new BackgroundWorkerException(BackgroundWorkerExceptionCode.UserCancelRequest);
			if (!m_suspendEvent.WaitOne(0) && State != BackgroundWorkerState.PendingSuspend)
				return;
			m_suspendEvent.Reset();
			State = BackgroundWorkerState.Suspended;
			// WaitAny returns 1 for the cancel event. So a Suspend followed by Cancel throws here
			// instead of resuming.
			if (WaitHandle.WaitAny(new WaitHandle[] { m_resumeEvent, m_cancelEvent }) == 1)
				throw new BackgroundWorkerException(BackgroundWorkerExceptionCode.UserCancelRequest);
			State = BackgroundWorkerState.Running;
		}

		protected void ResetAsyncCallResponse()
		{
			m_asyncCallResponseEvent.Reset();
		}

		protected void AcknowledgeAsyncCallResponse()
		{
			m_asyncCallResponseEvent.Set();
		}

		/// <summary>
		/// Waits until the pending call acknowledges or a cancel or suspend is asked; once the work
		/// is ending (clean-up after an error or a cancel), only the acknowledgement ends the wait.
		/// </summary>
		protected void WaitAsyncCallResponse(bool raiseOnException)
		{
			// In the normal path a set cancel or suspend event also ends the wait without an
			// acknowledgement. Only Error is checked afterwards.
			if (m_concluding)
				m_asyncCallResponseEvent.WaitOne();
			else
				WaitHandle.WaitAny(new WaitHandle[] { m_asyncCallResponseEvent, m_cancelEvent, m_suspendEvent });
			Exception error = Error;
			if (raiseOnException && error != null)
				throw error;
		}

		protected void RetryOnExceptionType(Action action, Predicate<Exception> retryOn, Predicate<Exception> second, int maxAttempts)
		{
			// The action is wrapped in a Func returning true so both overloads share one loop.
			RetryOnExceptionType<bool>(() => { action(); return true; }, retryOn, second, maxAttempts);
		}

		protected T RetryOnExceptionType<T>(Func<T> action, Predicate<Exception> retryOn, Predicate<Exception> second, int maxAttempts)
		{
			// Attempts count from 1. With maxAttempts 3 and an exception that always qualifies,
			// the action runs three times with two pauses, and the third exception is rethrown. A
			// maxAttempts of 1 or less gives a single try.
			for (int attempt = 1; ; attempt++)
			{
				try
				{
					return action();
				}
				catch (Exception ex)
				{
					bool retry = (retryOn != null && retryOn(ex)) || (second != null && second(ex));
					if (BackgroundWorkerException.IsUserCancelException(ex) || !retry || attempt >= maxAttempts)
						throw;
					LogWarning(string.Format("{0}: attempt {1} of {2} failed ({3}), retrying", GetType().Name, attempt, maxAttempts, ex.Message));
					// Error is cleared so a failure recorded by the failed attempt does not abort
					// the next one.
					Error = null;
					WaitBeforeRetry();
				}
			}
		}

		protected void WaitBeforeRetry()
		{
			// The timed wait works as a sleep that a cancel ends early with a user-cancel
			// exception.
			if (m_cancelEvent.WaitOne(WaitRetryTimeOut))
				throw new BackgroundWorkerException(BackgroundWorkerExceptionCode.UserCancelRequest);
		}

		protected bool IsNetworkException(Exception ex)
		{
			// The InnerException chain is walked, so a network failure wrapped in another
			// exception still counts.
			for (Exception e = ex; e != null; e = e.InnerException)
				if (e is System.Net.WebException || e is System.Net.Http.HttpRequestException || e is System.Net.Sockets.SocketException
					|| e is System.ServiceModel.CommunicationException || e is TimeoutException)
					return true;
			return false;
		}

		protected void NotifyBackgroundWorkModified(string propertyName)
		{
			if (BackgroundWorkModified != null)
				BackgroundWorkModified(this, propertyName);
		}

		protected void NotifyBackgroundWorkCompleted()
		{
			if (BackgroundWorkCompleted != null)
				BackgroundWorkCompleted(this);
		}

		protected void LogInfo(string message) { LogHelper.LogInfo(Logger, message, 1); }
		protected void LogWarning(string message) { LogHelper.LogWarning(Logger, message, 1); }
		protected void LogVerbose(string message) { LogHelper.LogVerbose(Logger, message, 1); }
		protected void LogError(string message) { LogHelper.LogError(Logger, message, 1); }
		protected void LogError(Exception ex) { LogHelper.LogException(Logger, ex, 1); }
		protected void LogError(string message, Exception ex) { LogHelper.LogException(Logger, message, ex); }
	}
}
