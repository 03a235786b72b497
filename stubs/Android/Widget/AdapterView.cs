// Stands in for Android.Widget.AdapterView, ListView, GridView, Spinner and ChoiceMode: the view keeps
// one child row per adapter item, rebuilt when the adapter changes, and raises its item events.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public enum ChoiceMode
	{
		None = 0,
		Single = 1,
		Multiple = 2,
	}

	public abstract class AdapterView : ViewGroup
	{
		IListAdapter m_adapter;

		protected AdapterView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public event EventHandler<ItemClickEventArgs> ItemClick;
		public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
		public event EventHandler<ItemSelectedEventArgs> ItemSelected;

		internal IListAdapter RowAdapter
		{
			get { return m_adapter; }
			set
			{
				if (m_adapter is BaseAdapter previous)
					previous.Changed -= Rebuild;
				m_adapter = value;
				if (m_adapter is BaseAdapter current)
					current.Changed += Rebuild;
				Rebuild ();
			}
		}

		internal virtual void Rebuild ()
		{
			RemoveAllViews ();
			// A row is built for every item, and no convertView is given for reuse. Android lists
			// build only the rows on screen and recycle them.
			for (int i = 0; m_adapter != null && i < m_adapter.Count; i++)
				AddView (m_adapter.GetView (i, null, this));
		}

		public bool PerformItemClick (View view, int position, long id)
		{
			var itemClick = ItemClick;
			if (itemClick == null)
				return false;
			itemClick (this, new ItemClickEventArgs (this, view, position, id));
			return true;
		}

		internal bool PerformItemLongClick (View view, int position, long id)
		{
			var itemLongClick = ItemLongClick;
			if (itemLongClick == null)
				return false;
			var args = new ItemLongClickEventArgs (true, this, view, position, id);
			itemLongClick (this, args);
			return args.Handled;
		}

		internal void RaiseItemSelected (int position)
		{
			// No position (-1) is "nothing selected", which the item listeners do not hear.
			if (position >= 0)
				ItemSelected?.Invoke (this, new ItemSelectedEventArgs (this, GetChildAt (position), position, position));
		}

		protected override void OnLayout (bool changed, int l, int t, int r, int b)
		{
		}

		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs (AdapterView parent, View view, int position, long id)
			{
				Parent = parent;
				View = view;
				Position = position;
				Id = id;
			}

			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}

		public class ItemLongClickEventArgs : ItemClickEventArgs
		{
			public ItemLongClickEventArgs (bool handled, AdapterView parent, View view, int position, long id) : base (parent, view, position, id)
			{
				Handled = handled;
			}

			public bool Handled { get; set; }
		}

		public class ItemSelectedEventArgs : ItemClickEventArgs
		{
			public ItemSelectedEventArgs (AdapterView parent, View view, int position, long id) : base (parent, view, position, id)
			{
			}
		}
	}

	public abstract class AbsListView : AdapterView
	{
		readonly SparseBooleanArray m_checked = new SparseBooleanArray ();

		protected AbsListView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			// Because this handler is always subscribed, PerformItemClick on a list or grid
			// returns true even with ChoiceMode None and no app listener. Android returns false in
			// that case.
			ItemClick += (sender, e) => {
				if (ChoiceMode == ChoiceMode.Multiple)
					SetItemChecked (e.Position, !IsItemChecked (e.Position));
				else if (ChoiceMode == ChoiceMode.Single) {
					m_checked.Clear ();
					SetItemChecked (e.Position, true);
				}
			};
		}

		/// <summary>A new adapter starts with nothing checked.</summary>
		public IListAdapter Adapter
		{
			get { return RowAdapter; }
			set
			{
				m_checked.Clear ();
				RowAdapter = value;
			}
		}

		public ChoiceMode ChoiceMode { get; set; }

		public int CheckedItemCount { get { return m_checked.CountTrue (); } }

		public SparseBooleanArray CheckedItemPositions { get { return m_checked; } }

		internal int Selection { get; private set; }

		public void SetItemChecked (int position, bool value)
		{
			m_checked.Put (position, value);
		}

		public bool IsItemChecked (int position)
		{
			return m_checked.Get (position);
		}

		public void SetSelection (int position)
		{
			Selection = position;
		}

		public void SmoothScrollToPosition (int position)
		{
			// This records the position as the selection. Android only scrolls and leaves the
			// selection unchanged.
			Selection = position;
		}
	}

	public class ListView : AbsListView
	{
		public ListView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}
	}

	public class GridView : AbsListView
	{
		public GridView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		internal int NumColumns { get; private set; } = 1;

		internal int ColumnWidth { get; private set; }

		public void SetNumColumns (int numColumns)
		{
			NumColumns = numColumns;
		}

		public void SetColumnWidth (int columnWidth)
		{
			ColumnWidth = columnWidth;
		}
	}

	/// <summary>Shows the selected item; its rows are the drop-down list the user picks from.</summary>
	public class Spinner : AdapterView
	{
		public Spinner (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			ItemClick += (sender, e) => SetSelection (e.Position);
		}

		public ISpinnerAdapter Adapter
		{
			get { return (ISpinnerAdapter)RowAdapter; }
			set { RowAdapter = value; }
		}

		public string Prompt { get; set; }

		internal int SelectedItemPosition { get; private set; } = -1;

		internal override void Rebuild ()
		{
			RemoveAllViews ();
			var adapter = Adapter;
			for (int i = 0; adapter != null && i < adapter.Count; i++)
				AddView (adapter.GetDropDownView (i, null, this));
			if (SelectedItemPosition < 0 && adapter != null && adapter.Count > 0)
				SetSelection (0);
		}

		public void SetSelection (int position)
		{
			// The event is raised at once on every call, even for the same position. Android
			// reports a selection later and only when the position has changed.
			SelectedItemPosition = position;
			RaiseItemSelected (position);
		}
	}
}
