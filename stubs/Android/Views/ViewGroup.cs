// Stands in for Android.Views.ViewGroup with its LayoutParams and MarginLayoutParams: a view that
// holds child views.
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Android.Views
{
	public abstract class ViewGroup : View, IViewParent
	{
		readonly List<View> m_children = new List<View> ();

		protected ViewGroup (Context context) : base (context)
		{
		}

		protected ViewGroup (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		protected ViewGroup (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		public int ChildCount { get { return m_children.Count; } }

		public View GetChildAt (int index)
		{
			return index >= 0 && index < m_children.Count ? m_children[index] : null;
		}

		public void AddView (View child)
		{
			// Android throws IllegalStateException here. This stub throws a plain
			// Java.Lang.Exception with the same message, so a catch for the narrower type misses
			// it.
			if (child.Parent != null)
				throw new Java.Lang.Exception ("The specified child already has a parent. You must call removeView() on the child's parent first.");
			m_children.Add (child);
			child.Parent = this;
		}

		public void RemoveView (View child)
		{
			if (m_children.Remove (child))
				Detach (child);
		}

		public void RemoveAllViews ()
		{
			foreach (var child in m_children.ToArray ())
				RemoveView (child);
		}

		internal void MoveToFront (View child)
		{
			if (m_children.Remove (child))
				m_children.Add (child);
		}

		static void Detach (View child)
		{
			child.Parent = null;
			// Android calls this only for a child that is attached to a window. Here every removed
			// child gets it.
			child.OnDetachedFromWindow ();
		}

		internal override View FindViewTraversal (int id)
		{
			if (id == Id)
				return this;
			foreach (var child in m_children) {
				var found = child.FindViewTraversal (id);
				if (found != null)
					return found;
			}
			return null;
		}

		protected abstract override void OnLayout (bool changed, int l, int t, int r, int b);

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;

			public LayoutParams (int width, int height)
			{
				Width = width;
				Height = height;
			}

			public int Width { get; set; }
			public int Height { get; set; }
		}

		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams (int width, int height) : base (width, height)
			{
			}

			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }
		}
	}

	/// <summary>
	/// The frame a layout tag with no stand-in class becomes, and the root an activity's content goes
	/// into: it only holds its children.
	/// </summary>
	sealed class ContentFrame : ViewGroup
	{
		internal ContentFrame (Context context) : base (context)
		{
		}

		internal ContentFrame (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		protected override void OnLayout (bool changed, int l, int t, int r, int b)
		{
			for (int i = 0; i < ChildCount; i++)
				GetChildAt (i).Layout (0, 0, r - l, b - t);
		}
	}
}
