// Stands in for Xamarin.Android's Android.App.SyncContext: the main thread's SynchronizationContext,
// which posts work (async completions, awaited continuations) to the main looper.
using System.Threading;
using Android.OS;

namespace Android.App
{
	sealed class SyncContext : SynchronizationContext
	{
		public override void Post (SendOrPostCallback d, object state)
		{
			new Handler (Looper.MainLooper).Post (() => d (state));
		}

		public override SynchronizationContext CreateCopy ()
		{
			return this;
		}
	}
}
