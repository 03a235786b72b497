using System;
using System.Windows.Threading;

namespace Renmevik.Common
{
	/// <summary>
	/// Calls an action every interval on the dispatcher thread, from creation until Cancel.
	/// </summary>
	public class IntervalDispatcherTimer
	{
		DispatcherTimer m_timer;
		readonly Action m_action;
		readonly object m_lock = new object ();

		public IntervalDispatcherTimer (int intervalMs, Action action)
		{
			m_action = action;
			m_timer = new DispatcherTimer ();
			// The platform timer does not run at a zero interval.
			m_timer.Interval = TimeSpan.FromMilliseconds (System.Math.Max (1, intervalMs));
			m_timer.Tick += OnTick;
			m_timer.Start ();
		}

		public void Cancel ()
		{
			lock (m_lock)
			{
				if (m_timer == null) return;
				m_timer.Tick -= OnTick;
				m_timer.Stop ();
				m_timer = null;
			}
		}

		void OnTick (object sender, EventArgs e)
		{
			lock (m_lock)
			{
				if (m_timer == null) return;
			}
			m_action ();
		}
	}
}
