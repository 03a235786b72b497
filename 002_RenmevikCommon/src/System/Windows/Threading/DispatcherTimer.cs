using System;
using System.Timers;
using Renmevik.Common;
namespace System.Windows.Threading
{
    /// <summary>
    /// Android Patch
    /// </summary>
    public sealed class DispatcherTimer
    {
        /// <summary>
        /// The platform timer is created with the object, so Tag and Interval can be set before
        /// Start.
        /// </summary>
        IRecurrentEventTimer m_recurrenTimer = PlatformCommonFactorySupplier.Factory.CreateRecurrentTimer();

        public event EventHandler Tick;
        public DispatcherTimer()
        {
        }

        public object Tag
        {
            get
            {
                return m_recurrenTimer.Tag;
            }
            set
            {
                m_recurrenTimer.Tag = value;
            }
        }
        public TimeSpan Interval
        {
            get
            {
                return m_recurrenTimer.Interval;
            }
            set
            {
                m_recurrenTimer.Interval = new TimeSpan(value.Ticks);
            }
        }
        public bool IsEnabled
        {
            get
            {
                return m_recurrenTimer.IsEnabled;
            }
        }
        public void Start()
        {
            m_recurrenTimer.Tick -= InternalTick;
            m_recurrenTimer.Tick += InternalTick;
            m_recurrenTimer.Start();
        }
        public void Stop()
        {
            m_recurrenTimer.Tick -= InternalTick;
            m_recurrenTimer.Stop();
        }

        private void InternalTick(object sender, System.EventArgs e)
        {
            // A tick that was already queued when Stop ran is dropped here, so handlers never see
            // a tick after stopping.
            if (!IsEnabled) 
            {
                // Make sure the event is not handled if user has stopped the timer.
                // Since the underlying timer may not always respect the user wishes (take a while to be signaled) , 
                // we want to ensure the user will always receive the correct event
                return;
            }
            Tick?.Invoke(this, null);
        }
    }
}
