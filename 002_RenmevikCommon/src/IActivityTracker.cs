using System;
namespace Renmevik.Common
{
	/// <summary>
	/// Contract for idle-time tracking; the implementation fires IdleTimeExceeded when IdleTime
	/// goes past Cutoff.
	/// </summary>
	public interface IActivityTracker
	{
		event IdleTimeExceededHandler IdleTimeExceeded;

		void ReportActivity ();

		/// <summary>
		/// If triggered, the IdleTimeExceeded will be re-scheduled
		/// </summary>
		void Reset ();
	
		DateTime LastActivity { get; }
		
		System.TimeSpan IdleTime { get;}
		
		/// <summary>
		/// If exceeds, the given delegate will be called
		/// </summary>
		/// <value>The cutoff.</value>
		System.TimeSpan Cutoff {get;set;}
		
		bool HasReachedCutoff { get; }

		/// <summary>
		/// Pausing suppresses the event only; idle time keeps accumulating.
		/// </summary>
		void PauseFiring();

		void ResumeFiring();

		void Store();

		void Restore();		
	}
}
