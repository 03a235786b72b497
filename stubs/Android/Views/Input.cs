// Stands in for Android.Views.MotionEvent, MotionEventActions, KeyEvent, KeyEventActions, Keycode,
// SoftInput and GravityFlags.
using System;

namespace Android.Views
{
	public enum MotionEventActions
	{
		Down = 0,
		Up = 1,
		Move = 2,
	}

	public sealed class MotionEvent : Java.Lang.Object
	{
		internal MotionEvent (MotionEventActions action)
		{
			Action = action;
		}

		internal MotionEvent (MotionEventActions action, float rawX, float rawY) : this (action)
		{
			RawX = rawX;
			RawY = rawY;
		}

		public MotionEventActions Action { get; }
		public float RawX { get; }
		public float RawY { get; }
	}

	public enum KeyEventActions
	{
		Down = 0,
	}

	public enum Keycode
	{
		Enter = 66,
		NavigateNext = 261,
	}

	public sealed class KeyEvent : Java.Lang.Object
	{
		/// <summary>
		/// Never set, so every KeyEvent here reports Down.
		/// </summary>
		public KeyEventActions Action { get; }
	}

	[Flags]
	public enum SoftInput
	{
		StateHidden = 2,
		AdjustResize = 16,
	}

	[Flags]
	public enum GravityFlags
	{
		Right = 5,
		CenterVertical = 16,
	}
}
