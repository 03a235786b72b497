// Stands in for Android.OS.Handler: posts work to a Looper's queue.
using System;

namespace Android.OS
{
	public class Handler : Java.Lang.Object
	{
		readonly Looper m_looper;

		public Handler () : this (Looper.MyLooper () ?? throw new InvalidOperationException ("Can't create handler inside thread that has not called Looper.prepare()"))
		{
		}

		public Handler (Looper looper)
		{
			m_looper = looper;
		}

		public Looper Looper { get { return m_looper; } }

		public bool Post (Action action)
		{
			return m_looper.Queue.Enqueue (this, action, 0);
		}

		public bool PostDelayed (Action action, long delayMillis)
		{
			return m_looper.Queue.Enqueue (this, action, delayMillis);
		}

		/// <summary>
		/// A null token removes all pending work this handler posted; work is never posted with a
		/// token here, so any other token matches nothing.
		/// </summary>
		public void RemoveCallbacksAndMessages (Java.Lang.Object token)
		{
			if (token == null)
				m_looper.Queue.Remove (this);
		}
	}
}
