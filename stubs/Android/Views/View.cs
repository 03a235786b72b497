// Stands in for Android.Views.View, IViewParent and ViewStates: a view keeps its state (id,
// visibility, enabled, size, parent, listeners) and raises its events when performed.
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views.Animations;

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8,
	}

	public interface IViewParent
	{
		IViewParent Parent { get; }
	}

	public class View : Java.Lang.Object
	{
		public const int NoId = -1;

		public interface IOnTouchListener
		{
			bool OnTouch (View v, MotionEvent e);
		}

		public View (Context context)
		{
			Context = context;
			Id = NoId;
			Enabled = true;
			SoundEffectsEnabled = true;
		}

		public View (Context context, IAttributeSet attrs) : this (context)
		{
			(attrs as LayoutAttributes)?.ApplyTo (this);
		}

		public View (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs)
		{
		}

		public Context Context { get; }

		public Resources Resources { get { return Context.Resources; } }

		public int Id { get; set; }

		public Java.Lang.Object Tag { get; set; }

		public ViewStates Visibility { get; set; }

		public bool Enabled { get; set; }

		public bool Clickable { get; set; }

		public bool SoundEffectsEnabled { get; set; }

		public Drawable Background { get; set; }

		public ViewGroup.LayoutParams LayoutParameters { get; set; }

		public IViewParent Parent { get; internal set; }

		public int Left { get; private set; }
		public int Top { get; private set; }
		public int Right { get; private set; }
		public int Bottom { get; private set; }
		public int Width { get { return Right - Left; } }
		public int Height { get { return Bottom - Top; } }

		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }

		public int MinimumHeight { get; private set; }

		internal Color? BackgroundColor { get; private set; }

		internal Animation Animation { get; private set; }

		internal IOnTouchListener TouchListener { get; private set; }

		public event EventHandler Click;
		public event EventHandler<LongClickEventArgs> LongClick;
		public event EventHandler<TouchEventArgs> Touch;
		public event EventHandler<KeyEventArgs> KeyPress;
		public event EventHandler<LayoutChangeEventArgs> LayoutChange;

		public View FindViewById (int id)
		{
			return FindViewTraversal (id);
		}

		public T FindViewById<T> (int id) where T : View
		{
			return (T)FindViewById (id);
		}

		internal virtual View FindViewTraversal (int id)
		{
			return id == Id ? this : null;
		}

		public bool PerformClick ()
		{
			var click = Click;
			if (click == null)
				return false;
			click (this, EventArgs.Empty);
			return true;
		}

		public bool PerformLongClick ()
		{
			var longClick = LongClick;
			if (longClick == null)
				return false;
			var args = new LongClickEventArgs (true);
			longClick (this, args);
			return args.Handled;
		}

		/// <summary>A touch goes to the touch listener set last (the Touch event is one) of an enabled view.</summary>
		public virtual bool DispatchTouchEvent (MotionEvent e)
		{
			if (!Enabled)
				return false;
			// Here a false from the listener ends the dispatch, whereas Android then runs the
			// view's own OnTouchEvent.
			if (TouchListener != null)
				return TouchListener.OnTouch (this, e);
			var args = new TouchEventArgs (true, e);
			Touch?.Invoke (this, args);
			return Touch != null && args.Handled;
		}

		public void SetOnTouchListener (IOnTouchListener listener)
		{
			TouchListener = listener;
		}

		public void SetBackgroundColor (Color color)
		{
			// This is kept apart from Background, which stays as it was. Android replaces the
			// background with a ColorDrawable.
			BackgroundColor = color;
		}

		public void SetBackgroundResource (int resid)
		{
			Background = new ResourceDrawable (resid);
		}

		public void SetPadding (int left, int top, int right, int bottom)
		{
			PaddingLeft = left;
			PaddingTop = top;
			PaddingRight = right;
			PaddingBottom = bottom;
		}

		public void SetMinimumHeight (int minHeight)
		{
			MinimumHeight = minHeight;
		}

		public void Layout (int l, int t, int r, int b)
		{
			bool changed = l != Left || t != Top || r != Right || b != Bottom;
			int oldLeft = Left, oldTop = Top, oldRight = Right, oldBottom = Bottom;
			Left = l;
			Top = t;
			Right = r;
			Bottom = b;
			OnLayout (changed, l, t, r, b);
			if (changed)
				LayoutChange?.Invoke (this, new LayoutChangeEventArgs (l, t, r, b, oldLeft, oldTop, oldRight, oldBottom));
		}

		/// <summary>There is no screen to lay out on: a request is answered at once with the current frame.</summary>
		public void RequestLayout ()
		{
			OnLayout (false, Left, Top, Right, Bottom);
		}

		/// <summary>
		/// Does nothing here. Android schedules a redraw of the view.
		/// </summary>
		public void Invalidate ()
		{
		}

		public void RefreshDrawableState ()
		{
		}

		public void BringToFront ()
		{
			(Parent as ViewGroup)?.MoveToFront (this);
		}

		public void StartAnimation (Animation animation)
		{
			Animation = animation;
			animation.Start ();
		}

		public void ClearAnimation ()
		{
			Animation?.Cancel ();
			Animation = null;
		}

		public void GetDrawingRect (Rect outRect)
		{
			outRect.Set (0, 0, Width, Height);
		}

		public bool RequestFocus ()
		{
			// Checks only visibility and Enabled, and moves no focus. Android also requires the
			// view to be focusable and then gives it focus.
			return Visibility == ViewStates.Visible && Enabled;
		}

		protected virtual void OnDraw (Canvas canvas)
		{
		}

		protected virtual void OnLayout (bool changed, int left, int top, int right, int bottom)
		{
		}

		protected virtual void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
		{
		}

		protected internal virtual void OnDetachedFromWindow ()
		{
		}

		public class LongClickEventArgs : EventArgs
		{
			public LongClickEventArgs (bool handled)
			{
				Handled = handled;
			}

			public bool Handled { get; set; }
		}

		public class TouchEventArgs : EventArgs
		{
			public TouchEventArgs (bool handled, MotionEvent e)
			{
				Handled = handled;
				Event = e;
			}

			public bool Handled { get; set; }
			public MotionEvent Event { get; }
		}

		public class KeyEventArgs : EventArgs
		{
			public KeyEventArgs (bool handled, Keycode keyCode, KeyEvent e)
			{
				Handled = handled;
				KeyCode = keyCode;
				Event = e;
			}

			public bool Handled { get; set; }
			public Keycode KeyCode { get; }
			public KeyEvent Event { get; }
		}

		public class LayoutChangeEventArgs : EventArgs
		{
			/// <summary>
			/// The old frame is accepted but not kept. Xamarin's args also expose OldLeft, OldTop,
			/// OldRight and OldBottom.
			/// </summary>
			public LayoutChangeEventArgs (int left, int top, int right, int bottom, int oldLeft, int oldTop, int oldRight, int oldBottom)
			{
				Left = left;
				Top = top;
				Right = right;
				Bottom = bottom;
			}

			public int Left { get; }
			public int Top { get; }
			public int Right { get; }
			public int Bottom { get; }
		}
	}
}
