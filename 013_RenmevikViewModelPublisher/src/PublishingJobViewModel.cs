/*
 * Wraps one publishing job for binding. State, progress, error and resumability are read straight
 * from the current job, with neutral values when none is set. Changes are re-raised from the job's
 * BackgroundWorkModified event. Replacing or disposing the job moves the subscription, so only the
 * current job drives notifications.
 */
using System;
using Renmevik.Common;
using Renmevik.Library.Publishing;

namespace Renmevik.ViewModel.Publisher
{
	/// <summary>
	/// Passes the job's state changes on as property changes.
	/// </summary>
	public class PublishingJobViewModel : DisposableViewModelBase, IPublishingJobViewModel
	{
		private IPublishingJob m_publishingJob;

		public IPublishingJob PublishingJob
		{
			get { return m_publishingJob; }
			set
			{
				// Unhook from the old job before swapping, so it can no longer raise changes into
				// this view model.
				if (m_publishingJob != null)
					m_publishingJob.BackgroundWorkModified -= OnBackgroundWorkModified;
				m_publishingJob = value;
				if (m_publishingJob != null)
					m_publishingJob.BackgroundWorkModified += OnBackgroundWorkModified;
				// State, CanResume and CanCancel all derive from the job, so all three are
				// announced again for the new one.
				RaiseStateChanged();
			}
		}

		public BackgroundWorkerState State
		{
			// With no job, State is NotReady, Progress is 0 and Error is null.
			get { return m_publishingJob != null ? m_publishingJob.State : BackgroundWorkerState.NotReady; }
		}

		/// <summary>
		/// The job's progress, 0 to 1.
		/// </summary>
		public double Progress
		{
			get { return m_publishingJob != null ? m_publishingJob.Progress : 0; }
		}

		public Exception Error
		{
			get { return m_publishingJob != null ? m_publishingJob.Error : null; }
		}

		public bool CanResume
		{
			get { return m_publishingJob != null && m_publishingJob.CanResume; }
		}

		public void Resume()
		{
			// Requires a job to be set; CanResume is false without one.
			m_publishingJob.Resume();
		}

		/// <summary>
		/// A job can be cancelled while it is started and not yet over.
		/// </summary>
		public bool CanCancel
		{
			get
			{
				BackgroundWorkerState state = State;
				// For example, Suspended gives true, while NotReady or any state not listed gives
				// false.
				return state == BackgroundWorkerState.Running || state == BackgroundWorkerState.Resuming || state == BackgroundWorkerState.Suspended || state == BackgroundWorkerState.Suspending;
			}
		}

		public void Cancel()
		{
			m_publishingJob.Cancel();
		}

		protected override void DisposeDerived()
		{
			// Going through the setter unhooks the job's event and raises the state changes once
			// more.
			PublishingJob = null;
		}

		private void OnBackgroundWorkModified(IBackgroundWorker worker, string propertyName)
		{
			// A State change also re-raises CanResume and CanCancel, which depend on it; other
			// names, such as Progress, are forwarded unchanged.
			if (propertyName == "State")
				RaiseStateChanged();
			else
				RaisePropertyChanged(propertyName);
		}

		private void RaiseStateChanged()
		{
			RaisePropertyChanged("State");
			RaisePropertyChanged("CanResume");
			RaisePropertyChanged("CanCancel");
		}
	}
}
