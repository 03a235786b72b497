/*
 * Tracks how long the user has been inactive and raises IdleTimeExceeded once that idle time
 * passes Cutoff. Reset, which ReportActivity and the constructor also call, stamps the current
 * time. Setting Cutoff creates an IntervalDispatcherTimer with CheckTimeOutExceeded as its
 * callback. That callback fires the event unless firing is paused or nobody subscribed, then
 * resets the stamp. Store and Restore save and reload the stamp through a settings persister
 * obtained lazily from the platform factory.
 */
using System;
using System.Globalization;

namespace Renmevik.Common
{
	public delegate void IdleTimeExceededHandler();

	public class ActivityTracker : IActivityTracker
	{public event IdleTimeExceededHandler IdleTimeExceeded;
	 /// <summary>
	 /// The timer interval is this fraction of Cutoff: a 5-minute cutoff gives an interval of about
	 /// 6 seconds.
	 /// </summary>
	 private const float PRECISION = 0.02f;
	 string RESET_TIME = "ActivityTracker.ResetTime";

	 private DateTime  m_resetTime = DateTime.MaxValue;
	 private TimeSpan  m_timeOut = TimeSpan.MaxValue;
	 private TimeSpan  m_granularity = TimeSpan.MaxValue;
	 
	 
	 private IntervalDispatcherTimer m_dispatcherTimer;
 
	 private object mutex = new object();
	 
	 private ISettingsPersister m_persister;
     private bool m_pauseFiring;
     
		public ActivityTracker()
		{
			Reset();
		}

		~ActivityTracker()
		{
			DestroyDispatcher();
		}

		#region IActivityTracker Impl.
		public void ReportActivity()
	{
		Reset();
	}

		/// <summary>
		/// cancel the planned event, wait for user activity
		/// </summary>
		public void Reset()
		{
			lock(mutex)
			{
				m_resetTime = System.DateTime.Now;
			}
		}
        public void PauseFiring()
        {
            lock(mutex)
            {
                m_pauseFiring = true;
            }
        }

		public void ResumeFiring()
        {
			lock(mutex)
	    	{
			m_pauseFiring = false;
			}
		}
		
	public DateTime LastActivity
	{
		get
		{
			return m_resetTime;
		}
	}
		
	public TimeSpan IdleTime
	{
		get
		{
			lock(mutex)
			{
				if (m_resetTime == DateTime.MaxValue)
				{
					return TimeSpan.Zero;
				}
				return System.DateTime.Now - m_resetTime;
			}
		}
	}

	public TimeSpan Cutoff
	{
		get
		{
			return m_timeOut;
		}
		set
		{
			if (value == m_timeOut) return;
			// MaxValue stops the timer.
			if (value == TimeSpan.MaxValue)
			{
				DestroyDispatcher();
				m_timeOut = value;
				m_granularity = TimeSpan.MaxValue;
				return;
			}
		// Checked only after the MaxValue case, so MaxValue still means off, and any other
		// negative value is rejected before state changes.
		if (value < TimeSpan.Zero) throw new ArgumentException("Invalid (negative) cutoff value passed in ActivityTracker");
			m_timeOut = value;

		// update the timer if needed
		TimeSpan granularity = PRECISION * m_timeOut;
		
		// Keep the running timer when the new cutoff yields the same interval; otherwise cancel it
		// and start one at the new interval.
		if (m_dispatcherTimer == null || granularity != m_granularity)
		{
		DestroyDispatcher();
			m_granularity = granularity;
			m_dispatcherTimer = new IntervalDispatcherTimer((int)m_granularity.TotalMilliseconds, CheckTimeOutExceeded);
		}
	}
    }
    
	public bool HasReachedCutoff
	{
	 	get
	 	{
	 		return IdleTime > Cutoff;
	 	}
	}
    
    
    public void Store ()
    {
		if (m_persister == null)
		{
			m_persister = PlatformCommonFactorySupplier.Factory.CreateSettingsPersister();
		}
		
		Console.WriteLine(string.Format ("Storing last user interaction time: {0}", m_resetTime));
		m_persister.SetString ( m_resetTime.ToString("o"), RESET_TIME);
		m_persister.Synchronize();
    }
    

    public void Restore()
    {
		if (m_persister == null)
		{
			m_persister = PlatformCommonFactorySupplier.Factory.CreateSettingsPersister();
		}
		
		// With no persister or no stored value, idle time counts from now.
		if (m_persister == null || !m_persister.HasKey(RESET_TIME))
		{
		    Reset();
		    return;
		}
		
    	string resetStr = m_persister.GetString(RESET_TIME);
    
    	// RoundtripKind reads back the Kind written by the "o" format in Store; on failure the out
    	// value is DateTime.MinValue, which Reset then overwrites with now.
    	bool success = DateTime.TryParse(resetStr, null, DateTimeStyles.RoundtripKind, out m_resetTime);
    	if (!success) Reset();
    	
    	Console.WriteLine(string.Format ("Restoring last user interaction time: {0}", m_resetTime));
    }
    #endregion

	// call in each update interval
	protected void CheckTimeOutExceeded()
    {
    	lock(mutex)
    	{
    		if (m_pauseFiring) return;
    		if (IdleTimeExceeded == null) return;
    		if (IdleTime <= Cutoff) return;

    		IdleTimeExceeded();
    		// Restarting the stamp means the event fires again only after another full Cutoff of
    		// inactivity.
    		Reset();
    	}
    }
    
	protected void DestroyDispatcher()
	{
    	lock(mutex)
    	{
    		if ( m_dispatcherTimer!=null)
	        {
	        	m_dispatcherTimer.Cancel();
    	    	m_dispatcherTimer = null;
	        }
	    }
	}
	}
}
