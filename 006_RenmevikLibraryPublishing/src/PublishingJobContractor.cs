/*
 * Runs a list of sub-jobs one by one on the worker thread it inherits from PublishingJobImp,
 * resuming each and blocking until that sub-job reports completion or failure. A subclass fills
 * the list through AddSubContractor inside its BookSubContractors override. Suspend, resume and
 * cancel requests go both to the contractor and to the running sub-job. The sub-job's name,
 * description and progress are reflected as the contractor's own.
 */
using System.Collections.Generic;
using Renmevik.Common;

namespace Renmevik.Library.Publishing
{
	/// <summary>
	/// A job made of sub-jobs that run one after the other; the first failure or cancel ends it.
	/// </summary>
	public abstract class PublishingJobContractor : PublishingJobImp, IPublishingJobContractor
	{
		/// <summary>
		/// Sub-jobs are added only through AddSubContractor, which clears IsEndOfChain on the
		/// previous tail, so only the last entry has it set.
		/// </summary>
		private List<IPublishingJob> m_subContractors = new List<IPublishingJob>();
		/// <summary>
		/// Index of the running sub-job. It is -1 before the loop and after ReleaseSubContractors,
		/// and equals the count once the loop ends, when CurrentJob is null.
		/// </summary>
		private int m_currentContractor = -1;

		public int NbrOfContractors { get { return m_subContractors.Count; } }
		public int CurrentContractor { get { return m_currentContractor; } }

		public double CurrentContractorProgress
		{
			get { return CurrentJob == null ? 0.0 : CurrentJob.Progress; }
		}

		public override double Progress
		{
			get
			{
				if (State == BackgroundWorkerState.Completed)
					return 1.0;
				// Worked example: workloads 1 and 3, current index 1 at progress 0.5. Then done =
				// 1 + 1.5 = 2.5 and total = 4, giving 0.625.
				double total = 0, done = 0;
				for (int i = 0; i < m_subContractors.Count; i++)
				{
					total += m_subContractors[i].WorkLoad;
					if (i < m_currentContractor)
						done += m_subContractors[i].WorkLoad;
					else if (i == m_currentContractor)
						done += m_subContractors[i].WorkLoad * m_subContractors[i].Progress;
				}
				// With no sub-jobs, or all workloads zero, this reports 0 instead of dividing by
				// zero.
				return total == 0 ? 0.0 : done / total;
			}
		}

		private IPublishingJob CurrentJob
		{
			// Any index outside the list gives null (-1 before start, Count after the loop), so
			// every caller checks for null.
			get { return m_currentContractor >= 0 && m_currentContractor < m_subContractors.Count ? m_subContractors[m_currentContractor] : null; }
		}

		protected abstract void BookSubContractors();

		protected virtual void ReleaseSubContractors()
		{
			m_subContractors.Clear();
			m_currentContractor = -1;
		}

		/// <summary>
		/// The logger is handed on here and again just before each run.
		/// </summary>
		protected void AddSubContractor(IPublishingJob job)
		{
			if (m_subContractors.Count > 0)
				m_subContractors[m_subContractors.Count - 1].IsEndOfChain = false;
			job.Logger = Logger;
			job.IsEndOfChain = true;
			m_subContractors.Add(job);
		}

		public override void Suspend()
		{
			base.Suspend();
			if (CurrentJob != null && CurrentJob.IsAlive)
				CurrentJob.Suspend();
		}

		public override void Resume()
		{
			base.Resume();
			if (CurrentJob != null && CurrentJob.State == BackgroundWorkerState.Suspended)
				CurrentJob.Resume();
		}

		/// <summary>
		/// The running sub-job is cancelled before the base sets PendingCancel and the cancel
		/// event, which wakes the wait in DoWorkInternal.
		/// </summary>
		public override void Cancel()
		{
			if (CurrentJob != null && CurrentJob.IsAlive)
				CurrentJob.Cancel();
			base.Cancel();
		}

		/// <summary>
		/// The response event is reset before Resume starts the sub-job, so an acknowledgement left
		/// over from the previous sub-job cannot end this wait.
		/// </summary>
		protected override void DoWorkInternal()
		{
			for (m_currentContractor = 0; m_currentContractor < m_subContractors.Count; m_currentContractor++)
			{
				CheckUserRequest();
				IPublishingJob job = CurrentJob;
				job.Logger = Logger;
				job.BackgroundWorkCompleted += OnSubContractorCompleted;
				job.BackgroundWorkFailed += OnSubContractorFailed;
				job.BackgroundWorkModified += OnSubContractorModified;
				try
				{
					ResetAsyncCallResponse();
					Name = job.Name;
					Description = job.Description;
					job.Resume();
					// This rethrows the Error copied by OnSubContractorFailed, which ends the
					// loop. DoWork then turns it into the Error state.
					WaitAsyncCallResponse(true);
					CheckUserRequest();
				}
				finally
				{
					// The handlers are detached whether the step returned or threw, so a finished
					// sub-job no longer reaches this contractor.
					job.BackgroundWorkCompleted -= OnSubContractorCompleted;
					job.BackgroundWorkFailed -= OnSubContractorFailed;
					job.BackgroundWorkModified -= OnSubContractorModified;
				}
			}
		}

		private void OnSubContractorCompleted(IBackgroundWorker job)
		{
			AcknowledgeAsyncCallResponse();
		}

		private void OnSubContractorFailed(IBackgroundWorker job)
		{
			// Error is copied before the acknowledgement so the waiting thread sees it when it
			// wakes.
			Error = job.Error;
			AcknowledgeAsyncCallResponse();
		}

		private void OnSubContractorModified(IBackgroundWorker job, string propertyName)
		{
			// A sub-job that ends Cancelled while this job has no cancel pending cancels the
			// contractor too. Progress changes are re-raised because this job's Progress reads the
			// sub-job's.
			if (propertyName == "State" && job.State == BackgroundWorkerState.Cancelled && State != BackgroundWorkerState.PendingCancel)
				base.Cancel();
			else if (propertyName == "Progress")
				NotifyBackgroundWorkModified("Progress");
			else if (propertyName == "Description")
				Description = job.Description;
		}
	}
}
