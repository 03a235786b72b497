using System;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.App;
using Renmevik.Common;

namespace Renmevik.MonoX
{
	/// <summary>
	/// Activity that reports each touch of the user to the application's activity tracker, so the
	/// idle time counts from the last interaction.
	/// </summary>
	public class UserInteractionTrackerActivity : AppCompatActivity
	{
		public UserInteractionTrackerActivity ()
		{
		}

		protected UserInteractionTrackerActivity (IntPtr javaReference, JniHandleOwnership transfer)
		{
		}

		/// <summary>
		/// The tracker the touches go to; none while the application sets none.
		/// </summary>
		public static IActivityTracker ActivityTracker { get; set; }

		public override bool DispatchTouchEvent (MotionEvent ev)
		{
			if (ActivityTracker != null)
			{
				ActivityTracker.ReportActivity ();
			}
			return base.DispatchTouchEvent (ev);
		}
	}
}
