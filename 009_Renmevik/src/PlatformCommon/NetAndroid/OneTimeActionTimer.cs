/*
 * Runs an action once after a delay, on the dispatcher instead of on the timer thread, unless
 * Cancel is called first. A lock shared by Cancel and the callback means only the first one to
 * take it acts. That one clears the timer and action fields, and the other then finds them null
 * and does nothing.
 */
using System;
using System.Threading;
using Renmevik.Common;

namespace Renmevik.PlatformCommon.NetAndroid
{
	public class OneTimeActionTimer : IOneTimeActionTimer
	{
		public OneTimeActionTimer (long millisec, Action action)
        {
			// A null action creates no timer, so nothing ever fires and Cancel has nothing to do.
			if (action != null) 
            {
                this.m_action = action;

                var timerCallback = new TimerCallback(TimerCallback);
				
                // A period of Timeout.Infinite makes the timer fire only once, after millisec
                // milliseconds.
                this.m_timer = new Timer(timerCallback, null, millisec, Timeout.Infinite);
            }
		}
		
		public void Cancel ()
		{
			lock (this.m_mutex)
            {
                if(this.m_timer != null)
				{
                    this.m_timer.Dispose();
                    this.m_timer = null;
                    this.m_action = null;
                }
        	}
		}
		
		void TimerCallback (object state)
        {
			lock (this.m_mutex)
            {
                if(this.m_timer != null && this.m_action != null)
				{
                    // The action is posted rather than invoked, so it runs on the dispatcher's
                    // thread after the lock is released.
                    Renmevik.Common.ExtendedDispatcher.Dispatcher.BeginInvoke(this.m_action);
                    this.m_timer.Dispose();
                    this.m_timer = null;
                    this.m_action = null;
				}
			}
		}
		
		private Action m_action;
        private Timer m_timer;
		private object m_mutex = new object();
	}
}
