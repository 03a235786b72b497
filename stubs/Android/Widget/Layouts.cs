// Stands in for Android.Widget.LinearLayout, RelativeLayout, TableLayout and TableRow (with its
// LayoutParams): containers that hold their children; with no screen, each child gets the
// container's frame.
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context)
		{
		}

		public LinearLayout (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public LinearLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		protected override void OnLayout (bool changed, int l, int t, int r, int b)
		{
			for (int i = 0; i < ChildCount; i++)
				GetChildAt (i).Layout (0, 0, r - l, b - t);
		}
	}

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout (Context context) : base (context)
		{
		}

		public RelativeLayout (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public RelativeLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		protected override void OnLayout (bool changed, int l, int t, int r, int b)
		{
			for (int i = 0; i < ChildCount; i++)
				GetChildAt (i).Layout (0, 0, r - l, b - t);
		}
	}

	public class TableLayout : LinearLayout
	{
		public TableLayout (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		internal System.Collections.Generic.HashSet<int> StretchableColumns { get; } = new System.Collections.Generic.HashSet<int> ();

		/// <summary>
		/// The index is only recorded here. Android widens stretchable columns to fill the table's
		/// spare width.
		/// </summary>
		public void SetColumnStretchable (int columnIndex, bool isStretchable)
		{
			if (isStretchable)
				StretchableColumns.Add (columnIndex);
			else
				StretchableColumns.Remove (columnIndex);
		}
	}

	public class TableRow : LinearLayout
	{
		public TableRow (Context context) : base (context)
		{
		}

		public TableRow (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public new class LayoutParams : ViewGroup.MarginLayoutParams
		{
			public LayoutParams () : base (MatchParent, WrapContent)
			{
			}

			public LayoutParams (int width, int height) : base (width, height)
			{
			}

			public GravityFlags Gravity { get; set; }
		}
	}
}
