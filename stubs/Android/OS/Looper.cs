// Stands in for Android.OS.Looper: one message queue per thread, run by Loop until Quit.
using System;
using System.Threading;

namespace Android.OS
{
	public sealed class Looper : Java.Lang.Object
	{
		[ThreadStatic] static Looper t_looper;
		static Looper g_mainLooper;

		readonly MessageQueue m_queue = new MessageQueue ();

		Looper ()
		{
		}

		public static Looper MainLooper { get { return g_mainLooper; } }

		public static Looper MyLooper ()
		{
			return t_looper;
		}

		public MessageQueue Queue { get { return m_queue; } }

		public static void Prepare ()
		{
			// Throws InvalidOperationException where Android throws Java.Lang.RuntimeException.
			if (t_looper != null)
				throw new InvalidOperationException ("Only one Looper may be created per thread");
			t_looper = new Looper ();
		}

		public static void PrepareMainLooper ()
		{
			Prepare ();
			if (g_mainLooper != null)
				throw new InvalidOperationException ("The main Looper has already been prepared.");
			g_mainLooper = t_looper;
			System.Threading.SynchronizationContext.SetSynchronizationContext (new Android.App.SyncContext ());
		}

		public static void Loop ()
		{
			var looper = t_looper ?? throw new InvalidOperationException ("No Looper; Looper.prepare() wasn't called on this thread.");
			Action work;
			while ((work = looper.m_queue.Next ()) != null)
				work ();
		}

		public void Quit ()
		{
			// Quitting the main looper is allowed here; Android throws IllegalStateException for
			// it.
			m_queue.Quit ();
		}
	}
}
