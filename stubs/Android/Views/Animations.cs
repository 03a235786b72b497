// Stands in for Android.Views.Animations.Animation, AlphaAnimation, ScaleAnimation, Dimension and
// RepeatMode: a started animation ends after its duration (times its repeats) on the main looper,
// unless it repeats forever.
using System;
using Android.OS;

namespace Android.Views.Animations
{
	public enum Dimension
	{
		RelativeToSelf = 1,
	}

	public enum RepeatMode
	{
		Reverse = 2,
	}

	public abstract class Animation : Java.Lang.Object
	{
		public const int Infinite = -1;
		Handler m_handler;

		public long Duration { get; set; }
		public RepeatMode RepeatMode { get; set; }
		public int RepeatCount { get; set; }

		public event EventHandler<AnimationEndEventArgs> AnimationEnd;

		internal void Start ()
		{
			if (RepeatCount == Infinite)
				return;
			m_handler = new Handler ();
			m_handler.PostDelayed (() => AnimationEnd?.Invoke (this, new AnimationEndEventArgs (this)), Duration * (RepeatCount + 1));
		}

		internal void Cancel ()
		{
			m_handler?.RemoveCallbacksAndMessages (null);
		}

		public class AnimationEndEventArgs : EventArgs
		{
			public AnimationEndEventArgs (Animation animation)
			{
				Animation = animation;
			}

			public Animation Animation { get; }
		}
	}

	public class AlphaAnimation : Animation
	{
		/// <summary>
		/// The alpha values are ignored in this stub, so nothing fades; Android's AlphaAnimation
		/// changes the view's transparency from fromAlpha to toAlpha.
		/// </summary>
		public AlphaAnimation (float fromAlpha, float toAlpha)
		{
		}
	}

	public class ScaleAnimation : Animation
	{
		public ScaleAnimation (float fromX, float toX, float fromY, float toY, Dimension pivotXType, float pivotXValue, Dimension pivotYType, float pivotYValue)
		{
		}
	}
}
