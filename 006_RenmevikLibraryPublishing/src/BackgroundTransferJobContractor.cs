using System;
using Renmevik.Common;
using Renmevik.Library.Publishing.Resources;
using Renmevik.Publishing.BackgroundTransferService;

namespace Renmevik.Library.Publishing
{
	/// <summary>
	/// Base class for publishing jobs which acts as a contractor for other background transfer jobs
	/// </summary>
	public abstract class BackgroundTransferJobContractor : PublishingJobImp, IPublishingJobProgressAdvanced
	{
		/// <summary>
		/// Runs the transfer jobs of one private session one at a time, forwarding progress,
		/// suspend, resume and cancel between itself and the running job.
		/// </summary>
		protected IBackgroundTransferManager m_backgroundTransferManager;
		protected Guid m_transferJobSessionId;
		private object m_lockObject = new object();	// To protect touch to CurrentJob
		private IBackgroundTransferJob m_currentJob;

		public BackgroundTransferJobContractor(IBackgroundTransferManager backgroundTransferManager)
		{
			m_backgroundTransferManager = backgroundTransferManager;
	
			// A fresh session id for each contractor keeps its jobs apart from those of other
			// contractors.
			m_transferJobSessionId = Guid.NewGuid();
		}

		public override Component.ReporterLib.IComponentLogger Logger 
		{
			get
			{
				return base.Logger;
			}
			set
			{
				base.Logger = value;
				// The transfer manager shares the job's logger.
				m_backgroundTransferManager.Logger = value;
			}
		}

		public override double Progress
		{
			get
			{
				if (State == BackgroundWorkerState.Idle)
					return 0.0;
				if (State == BackgroundWorkerState.Completed)
					return 1.0;

				IJobSession jobSession = m_backgroundTransferManager.GetJobsInSession(m_transferJobSessionId);

				var currentProgress = jobSession.SessionProgress;

				// Byte ratio of the whole session, for example 25 MB of 100 MB gives 0.25. Before
				// any total is known the value is 0.
				if (currentProgress.BytesTotal != 0)
					return (double)currentProgress.BytesTransferred / (double)currentProgress.BytesTotal;
				return 0.0;
			}
		}


        public JobProgress JobProgress
        {
            get
            {
				IJobSession jobSession = m_backgroundTransferManager.GetJobsInSession(m_transferJobSessionId);

				var currentProgress = jobSession.SessionProgress;
                return new JobProgress(){ 
                    Percent = currentProgress.Percent,
                    BytesTotal = currentProgress.BytesTotal,
                    BytesTransferred = State == BackgroundWorkerState.Completed ? currentProgress.BytesTotal : currentProgress.BytesTransferred
                };
            }
        }


		public override void Resume()
		{
			base.Resume();

			if (CurrentJob != null)
			{
				if (CurrentJob.State == BackgroundWorkerState.Suspended ||
					CurrentJob.State == BackgroundWorkerState.PendingSuspend)
					CurrentJob.Resume();
			}
		}

		/// <summary>
		/// Interface method to initiate suspend procedure.
		/// </summary>
		public override void Suspend()
		{
			LogInfo(string.Format("{0}: Suspend ({1})", GetType(),Id));
		   
			// Without a live worker there is nothing to interrupt, so the state changes
			// immediately.
			if (m_workerThread == null || !m_workerThread.IsAlive)
			{
				State = BackgroundWorkerState.Suspended;
				return;
			}
			State = BackgroundWorkerState.PendingSuspend;


			if (CurrentJob != null && CurrentJob.IsRunning)
			{
				// The last transfer job in session will signal worker's suspend event when state is PendingSuspend
				CurrentJob.Suspend();
			}
			else
			{
				// There is no current job for work to suspend, so signal right away
				m_resumeEvent.Reset();
				// Setting the suspend event unblocks the worker's wait so it can enter the
				// suspended state.
				m_suspendEvent.Set();
			}
		}

		/// <summary>
		/// Handle cancel request
		/// </summary>
		public override void Cancel()
		{
			LogInfo(string.Format("{0}: Cancel ({1})", GetType(), Id));
		
			if (m_workerThread == null || !m_workerThread.IsAlive)
			{
				State = BackgroundWorkerState.Cancelled;
				Clear(true);
				return;
			}

			State = BackgroundWorkerState.PendingCancel;

			// A live job is cancelled itself, and its state change comes back through
			// OnTransferJobModified. Only when no job is alive is the worker signalled directly.
			if (CurrentJob != null && CurrentJob.IsAlive)
				CurrentJob.Cancel();
			else
				m_cancelEvent.Set(); // signal cancel from worker

		}

		protected override void DoWorkInternal()
		{
			// Start queued jobs work
			QueueTransferJobs();

			// Picks up a suspend or cancel that was requested while jobs were being queued.
			CheckUserRequest();

			// Loop until jobs are over or cancel requests comes
			while (StartNextJob())
			{
				// Wait until job is done, error or cancelled
				WaitAsyncCallResponse(true);

				CheckUserRequest();	// see if cancel requested
			}

			// Paths are remapped only after the loop ends. A cancel is expected to leave through
			// CheckUserRequest before this point.
			RemapMediaPaths();
		}

		public override void Clear(bool nuke)
		{
			base.Clear(nuke);

			RemoveTransferJobs();
		}

		/// <summary>
		/// Checks if suspend or cancel has been requested by user and executes actions.
		/// </summary>
		protected override void CheckUserRequest()
		{
			// Suspend and Cancel are called again on the worker thread, where no job is running,
			// so they signal the worker's own events.
			if (State == BackgroundWorkerState.PendingSuspend)
				Suspend();
			else if (State == BackgroundWorkerState.PendingCancel)
				Cancel();

			base.CheckUserRequest();
		}

		/// <summary>
		/// Removes all held transfer jobs after unregistering from session events
		/// </summary>
		protected virtual void RemoveTransferJobs()
		{
			// The handlers must be detached while the session still lists the jobs, so this has to
			// run before the removal.
			UnregisterFromJobsInSession(m_transferJobSessionId);
			m_backgroundTransferManager.RemoveJobsOfSession(m_transferJobSessionId);
		}

		/// <summary>
		/// Registers to background event of jobs in given session
		/// </summary>
		/// <param name="sessionId"></param>
		protected virtual void RegisterToJobsInSession(Guid sessionId)
		{
			IJobSession transferJobs = m_backgroundTransferManager.GetJobsInSession(sessionId);
			foreach (IBackgroundTransferJob transferJob in transferJobs)
			{
                transferJob.BackgroundWorkModified += new WorkModifiedHandler(OnTransferJobModified);
                transferJob.BackgroundWorkFailed += new WorkFailedHandler(OnTransferJobFailed);
                transferJob.BackgroundWorkCompleted += new WorkCompletedHandler(OnTransferJobCompleted);
			}
		}

		/// <summary>
		/// Unregisters to background event of jobs in given session
		/// </summary>
		/// <param name="sessionId"></param>
		protected virtual void UnregisterFromJobsInSession(Guid sessionId)
		{
			IJobSession transferJobs = m_backgroundTransferManager.GetJobsInSession(sessionId);
			foreach (IBackgroundTransferJob transferJob in transferJobs)
			{
                transferJob.BackgroundWorkModified -= new WorkModifiedHandler(OnTransferJobModified);
                transferJob.BackgroundWorkFailed -= new WorkFailedHandler(OnTransferJobFailed);
                transferJob.BackgroundWorkCompleted -= new WorkCompletedHandler(OnTransferJobCompleted);
			}
		}

		/// <summary>
		/// Starts next transfer job if any is left
		/// </summary>
		/// <returns>A value of true iff there was still at least one job to run</returns>
		protected virtual bool StartNextJob()
		{
			Component.ReporterLib.LogHelper.LogInfo(Logger, "Executing next job in queue", 0);
			IJobSession transferJobs = m_backgroundTransferManager.GetJobsInSession(m_transferJobSessionId);

			// Execute next job in queue
			int index = 0;
			foreach (IBackgroundTransferJob transferJob in transferJobs)
			{
				// Only jobs not started yet (Idle, or Ready/Pending once assigned) start, so finished,
				// failed or cancelled jobs are skipped and every job runs at most once.
				if (transferJob.State == BackgroundWorkerState.Idle || transferJob.State == BackgroundWorkerState.Ready)
				{
					Component.ReporterLib.LogHelper.LogInfo(Logger, string.Format("Resuming job {0} of {1}: {2}", index + 1, transferJobs.Count, transferJob.ToString()), 0);
					CurrentJob = transferJob;
					// The reset has to come before Resume, or a completion arriving quickly would
					// be lost.
					ResetAsyncCallResponse();
					CurrentJob.Resume();
					Name = CurrentJob.Name;
					Description = CurrentJob.Description;
					State = BackgroundWorkerState.Running;
					return true;
				}
				index++;
			}

			return false;
		}

		protected bool HasPendingJobs
		{
			get
			{
				var jobSession = m_backgroundTransferManager.GetJobsInSession(m_transferJobSessionId);

				// Check for pending job
				foreach (IBackgroundTransferJob job in jobSession)
				{
					if (job.State == BackgroundWorkerState.Idle || job.State == BackgroundWorkerState.Ready)
						return true;
				}

				return false;
			}
		}

		/// <summary>
		/// Current job being executed in session by work.
		/// </summary>
		protected IBackgroundTransferJob CurrentJob
		{
			get
			{
				lock (m_lockObject)
				{
					return m_currentJob;
				}
			}
			set
			{
				lock (m_lockObject)
				{
					m_currentJob = value;
				}
			}
		}

		protected virtual void OnTransferJobModified(IBackgroundWorker job, string propertyName)
		{
			if (propertyName == "State")
			{
				// The contractor follows the child's state, so a child that is cancelled or
				// suspended cancels or suspends the whole contractor.
				if (job.State == BackgroundWorkerState.Cancelled)
					Cancel();
				else if (job.State == BackgroundWorkerState.Suspended)
					Suspend();
				else if (job.State == BackgroundWorkerState.Running && State == BackgroundWorkerState.PendingResume)
					State = BackgroundWorkerState.Running;
			}
			else if (propertyName == "Progress") // Progress changed
			{
				NotifyBackgroundWorkModified("Progress");
			}
			else if (propertyName == "Description")
			{
				Description = job.Description;
			}
		}

		protected virtual void OnTransferJobFailed(IBackgroundWorker job)
		{
			Error = job.Error;
			// A single failed transfer cancels the whole contractor and keeps the job's error.
			Cancel();
		}

		protected virtual void OnTransferJobCompleted(IBackgroundWorker job)
		{
			// Releases the worker's wait so the next job starts.
			AcknowledgeAsyncCallResponse();
		}

		#region Abstract

		/// <summary>
		/// Prepares all medias with jobs put
		/// </summary>
		protected abstract void QueueTransferJobs();

		/// <summary>
		/// Remaps medias paths after download
		/// </summary>
		protected abstract void RemapMediaPaths();

		#endregion
	}
}
