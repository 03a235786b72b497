/*
 * Tracks a fullscreen flag for the view model and raises FullscreenChanged only when the flag
 * actually changes. EnterFullscreen and LeaveFullscreen just set that flag. Fullscreen bounds come
 * from the current activity's default display size in pixels. Video-screen mode is always reported
 * off, and monitor 0 is always reported.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Renmevik.ViewModel;
using System.Windows;

namespace Renmevik.Control.MonoDroid.Presenter
{
	class FullscreenHandler : IFullscreenHandler
	{
		bool m_isFullscreen;
		Context m_activityContext;

        public FullscreenHandler()
        {
        }

		public Context ActivityContext
		{
			get
			{
				return m_activityContext;
			}

			set
			{
				m_activityContext = value;
			}
		}

		public event FullscreenChangedHandler FullscreenChanged;

		public event VideoscreenChangedHandler VideoscreenChanged;
    
		/// <summary>
		/// The monitor index is ignored; only the flag is set.
		/// </summary>
		public void EnterFullscreen(int monitorIndex)
        {
        	IsFullscreen = true;
        }

		public void LeaveFullscreen()
		{
			IsFullscreen = false;
		}

		public bool IsFullscreen
        {
			get
			{
				return m_isFullscreen;
			}

			set
			{
				// The guard stops duplicate events, so calling EnterFullscreen twice raises
				// FullscreenChanged once.
				if (value != IsFullscreen)
				{
					m_isFullscreen = value;
					if (FullscreenChanged != null)
					{
						FullscreenChanged(value);
					}
				}
			}
        }

		public bool IsVideoscreen
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Because IsVideoscreen is always false, this is the same as IsFullscreen.
		/// </summary>
		public bool IsAnyFullscreen
        {
			get
			{
				return IsFullscreen;
			}
		}

		public Rect FullscreenRect
        {
			get
			{
				// Without an activity there is no window manager to ask, so an empty rectangle is
				// returned.
				if (m_activityContext == null)
				{
					return new Rect(0, 0, 0, 0);
				}
				IWindowManager wm = m_activityContext.GetSystemService (Android.Content.Context.WindowService) as IWindowManager;
				if (wm != null)
				{
					var outMetrics = new DisplayMetrics();
					// For a 1080×1920 pixel display, the result is Rect(0, 0, 1080, 1920), with
					// its origin at the top-left.
					wm.DefaultDisplay.GetMetrics(outMetrics);
					Rect rect = new Rect(0, 0, outMetrics.WidthPixels, outMetrics.HeightPixels);
					return rect;
				}
				return new Rect(0, 0, 0, 0);
			}
		}

		public int FullscreenMonitorIndex
        {
			get
			{
				return 0;
			}
		}
	}
}
