using System;
using System.Threading;

namespace Renmevik.Common
{
	/// <summary>
	/// Calls an action once, after a delay, unless cancelled before: on the interface thread's
	/// dispatcher where a platform is installed, else on the timer's thread.
	/// </summary>
	public class OneTimeDispatcherTimer
	{
		Timer m_timer;
		readonly Action m_action;
		readonly object m_lock = new object ();

		public OneTimeDispatcherTimer (long milliseconds, Action action)
		{
			m_action = action;
			m_timer = new Timer (OnElapsed, null, System.Math.Max (0, milliseconds), Timeout.Infinite);
		}

		public void Cancel ()
		{
			lock (m_lock)
			{
				if (m_timer == null) return;
				m_timer.Dispose ();
				m_timer = null;
			}
		}

		void OnElapsed (object state)
		{
			lock (m_lock)
			{
				if (m_timer == null) return;
				m_timer.Dispose ();
				m_timer = null;
			}
			IExtendedDispatcher dispatcher = PlatformCommonFactorySupplier.IsInstalled ? ExtendedDispatcher.Dispatcher : null;
			if (dispatcher != null)
				dispatcher.BeginInvoke (m_action);
			else
				m_action ();
		}
	}
}
