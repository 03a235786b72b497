using System;

namespace Renmevik.Common
{
	/// <summary>
	/// Runs only the last action given, once the delay has passed with no newer call; each call
	/// restarts the delay.
	/// </summary>
	public class LastActionDispatcherTimer
	{
		IntervalDispatcherTimer m_timer;
		readonly object m_lock = new object ();

		public void TimedInvoke (long delayMs, Action action)
		{
			lock (m_lock)
			{
				Cancel ();
				IntervalDispatcherTimer timer = null;
				timer = new IntervalDispatcherTimer ((int)delayMs, () =>
				{
					lock (m_lock)
					{
						if (m_timer != timer) return;
						m_timer = null;
					}
					timer.Cancel ();
					action ();
				});
				m_timer = timer;
			}
		}

		public void Cancel ()
		{
			lock (m_lock)
			{
				if (m_timer != null)
				{
					m_timer.Cancel ();
					m_timer = null;
				}
			}
		}
	}
}
