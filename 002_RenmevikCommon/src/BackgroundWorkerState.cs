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
	}
	
	public enum BackgroundWorkerExceptionCode 
	{
		UserCancelRequest, 
		InvalidState, 
		Undefined
	}
}
