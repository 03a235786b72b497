using System;
using System.ComponentModel;
using System.Globalization;
using System.Security;
using System.Windows.Threading;
using Android.OS;
using System.Threading;

namespace Renmevik.PlatformCommon.NetAndroid
{
	/// <summary>
	/// Posts work to the Looper of the thread that constructed it. It must be created on the
	/// interface thread for posted work to run there.
	/// </summary>
	public class ExtendedDispatcher : Renmevik.Common.IExtendedDispatcher
    {
		Thread m_thread;
		Handler m_uiHandler;

        public ExtendedDispatcher ()
        {
			m_uiHandler = new Android.OS.Handler ();
			m_thread = Thread.CurrentThread;
        }
		
        #region IExtendedDispatcher implementation

		public CultureInfo CurrentUICulture { get { return (m_thread != null) ? m_thread.CurrentUICulture : null; } }
		
		public DispatcherOperation BeginInvoke (Action a)
		{
			m_uiHandler.Post (a);
			// Returns no operation object, so callers cannot wait on or abort posted work.
			return null;
		}
		
		public DispatcherOperation BeginInvoke (Delegate d, params object[] args)
		{
			/*
			 * Don't use
			 * 
			 * m_uiHandler.Post (d.DynamicInvoke);
			 * 
			 * because it would try to call the function d with args=null.
			 */
			
			m_uiHandler.Post (() => d.DynamicInvoke (args));
			return null;
		}

		/// <summary>
		/// Runs the action on the UI thread and returns once it has run: at once when already there,
		/// otherwise posted and waited for. An exception it throws is thrown here.
		/// </summary>
		public void Invoke (Action a)
		{
			if (CheckAccess ()) {
				a ();
				return;
			}
			Exception error = null;
			using (var done = new ManualResetEventSlim ()) {
				m_uiHandler.Post (() => {
					try {
						a ();
					} catch (Exception e) {
						error = e;
					} finally {
						done.Set ();
					}
				});
				done.Wait ();
			}
			if (error != null)
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (error).Throw ();
		}

		public void Invoke (Delegate d, params object[] args)
		{
			Invoke (() => d.DynamicInvoke (args));
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[SecuritySafeCritical]
		public bool CheckAccess()
		{
			// Compares against the constructing thread, not the Looper thread.
			return m_thread == Thread.CurrentThread;
		}
        
        #endregion
		
		
		/// <summary>
		/// Evaluates the action on the UI thread in some time
		/// </summary>
		/// <param name="millisec">
		/// A <see cref="System.Int64"/>
		/// </param>
		/// <param name="action">
		/// A <see cref="Action"/>
		/// </param>
		public void TimedInvoke (long millisec, Action action)
        {
			// A zero delay posts at once, a positive delay arms a one-shot timer, and a negative
			// delay runs after twice its absolute value through two chained delays. For example,
			// -500 runs after about 1000 ms.
			if (millisec == 0)
                this.BeginInvoke (action);
            else if (millisec > 0)
                new Renmevik.Common.OneTimeDispatcherTimer (millisec, action);
            else if (millisec < 0)
            {
                millisec = -millisec;
                this.TimedInvoke(millisec, delegate()
                {
                    this.TimedInvoke(millisec,
                                     action);
                }
                );
            }
        }
    }
	
    /// <summary>
    /// Re-arms itself after each tick on the Looper of the constructing thread. Ticks are spaced by
    /// the interval plus the handler run time, so they drift.
    /// </summary>
    public sealed class ReccurentEventTimer : Renmevik.Common.IRecurrentEventTimer
	{
		Handler m_uihandler;
		
		/// <summary>
		/// Contains the time interval
		/// </summary>
		private TimeSpan m_interval;

		/// <summary>
		/// True when the timer is running
		/// </summary>
		private volatile bool m_isRunning = false;
		
		object m_tag;
		
		public ReccurentEventTimer ()
		{
			m_uihandler = new Handler ();
			m_isRunning = false;
			m_interval = TimeSpan.Zero;
		}

		#region IRecurrentEventTimer implementation
		public event EventHandler Tick;

		/// <summary>
		/// Gets or sets the tag.
		/// </summary>
		/// <value>The tag.</value>
		public object Tag
		{
			get { return m_tag; }
			set { m_tag = value; }
		}

		public TimeSpan Interval {
			get {
				return m_interval;
			}
			set {
				m_interval = new TimeSpan (value.Ticks);
			}
		}

		public bool IsEnabled {
			get {
				return m_isRunning;
			}
		}

		/// <summary>
		/// Starts the timer if the TimeSpan is not 0
		/// </summary>
		public void Start ()
		{
			// With a zero interval it would post continuously, so Start refuses. A negative
			// interval is not rejected.
			if (m_interval == TimeSpan.Zero) {
				Android.Util.Log.Error ("RecurrentTimer::Start", "Invalid time interval");
				return;
			}

			m_isRunning = true;

			// Clears pending ticks first, so calling Start twice never runs two tick chains at
			// once.
			m_uihandler.RemoveCallbacksAndMessages (null);
			m_uihandler.PostDelayed (() => InternalTick(), (long)m_interval.TotalMilliseconds);
		}

		/// <summary>
		/// Stops the timer
		/// </summary>
		public void Stop ()
		{
			m_isRunning = false;
			m_uihandler.RemoveCallbacksAndMessages (null);
		}

		private void InternalTick()
		{
			//Execute the action on the delegate at the correct time
			EventHandler localTick = Tick;
			
			if (localTick != null) {
				localTick (this, null);
			}
			
			// The flag is checked after the handlers run, so a handler that calls Stop ends the
			// chain.
			if (m_isRunning) {
				m_uihandler.PostDelayed (() => InternalTick(), (long)m_interval.TotalMilliseconds);
			}
		}
		#endregion
	}
}
