using System;
using System.ComponentModel;


namespace Renmevik.Common
{
	/// <summary>
	/// A long-running job with state, progress and suspend/resume/cancel control.
	/// </summary>
	public interface IBackgroundWorker
	{
		Guid Id {get;}
		Guid SessionId { get; }
		
		string Name {get;set;}
		string Description {get;set;}

		BackgroundWorkerState State{get;}		
		
		/// <summary>
		/// A workload is a relative weight of this particular worker against all its contractors activity.
        /// For example, a client might define one particular worker 10x more significant then the others and set it higher effecting overall progress reporting to the user.
		/// default = 1
		/// </summary>
		float WorkLoad {get;set;}
		
		/// <summary>
		/// IsAlive and IsRunning are separate, so a worker can be alive without running, for
		/// example while suspended.
		/// </summary>
		bool IsAlive {get;}
		bool IsRunning{get;}
		double Progress {get;}
	
		/// <summary>
		/// Holds the failure cause when State is Error.
		/// </summary>
		Exception Error {get;}
		
        /// <summary>
        /// Check this before calling Resume.
        /// </summary>
        bool CanResume {get;}
		void Resume();
		void Suspend();
		void Cancel ();
		/// <summary>
		/// The nuke flag selects a more thorough clear; what that removes is left to the
		/// implementation.
		/// </summary>
		void Clear(bool nuke);
		
		/// <summary>
		/// This time is applicable by on production of Direct Data in the buffer. Every worker has slightly different 
        /// priority of data availability over time.
		/// </summary>
		int WaitRetryTimeOut {get;set;}
		
        IAggregatedObject Extension {get;set;}
        
        /// <summary>
        /// BackgroundWorkFailed, BackgroundWorkCompleted and BackgroundWorkModified report failure,
        /// completion and property changes; the modified event passes the changed property name.
        /// </summary>
        event WorkFailedHandler BackgroundWorkFailed;
        event WorkCompletedHandler BackgroundWorkCompleted;
        event WorkModifiedHandler BackgroundWorkModified;
	}
	
	/// <summary>
	/// Implemented by workers that delegate parts of their job to helper workers, so overall
	/// progress can combine the helpers' progress.
	/// </summary>
	public interface IBackgroundWorkerContractor
	{
		
		/// <summary>
		/// If this worker relies on other supporting workers for its functionality then this method should 
		/// return required/registered number of worker helpers (contractors)
		/// </summary>
		int NbrOfContractors {get;}

		/// <summary>
		/// The helper workers as Contractors can publish their progress here
		/// </summary>
		int CurrentContractor {get;}		
		
		double CurrentContractorProgress {get;}

	}
	
	public delegate void WorkModifiedHandler (IBackgroundWorker worker, string propertyName );		
	public delegate void WorkCompletedHandler(IBackgroundWorker worker );
	public delegate void WorkFailedHandler(IBackgroundWorker worker );
}
