namespace Renmevik.Common
{
	/// <summary>
	/// Explicit values keep the states stable if they are stored or compared as integers.
	/// </summary>
	public enum BackgroundWorkerState
	{
		NotReady	= 0,
	    Pending		= 1,
	    Running		= 2,
	    Resuming	= 3,
	    Completed   = 4,
	    Suspended	= 5,
	    Suspending	= 6,
	    Cancelled	= 7,		
		Cancelling	= 8,
		Error		= 9,

		// Names other parts use for the same states
		// Idle is a job not started that can start; NotAvailable one that lacks what it needs.
		Idle			= Pending,
		NotAvailable	= NotReady,
		Ready			= Pending,
		Available		= Pending,
		Working			= Running,
		Busy			= Running,
		Transferring	= Running,
		PendingResume	= Resuming,
		PublishDone		= Completed,
		PendingSuspend	= Suspending,
		Canceled		= Cancelled,
		Canceling		= Cancelling,
		PendingCancel	= Cancelling,
		CancelRequested	= Cancelling,
		UserCancel		= Cancelling,
		Failed			= Error,
	}
	
	public enum BackgroundWorkerExceptionCode 
	{
		UserCancelRequest, 
		InvalidState, 
		Undefined
	}
}
