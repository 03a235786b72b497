// Stands in for Android.Widget.IListAdapter, ISpinnerAdapter, BaseAdapter and ArrayAdapter<T>: an
// adapter holds its items and builds a row view for each; views showing it rebuild their rows when
// it reports a change.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
	public interface IListAdapter
	{
		int Count { get; }
		View GetView (int position, View convertView, ViewGroup parent);
		bool IsEnabled (int position);
	}

	public interface ISpinnerAdapter : IListAdapter
	{
		View GetDropDownView (int position, View convertView, ViewGroup parent);
	}

	public abstract class BaseAdapter : Java.Lang.Object, ISpinnerAdapter
	{
		internal event Action Changed;

		public abstract int Count { get; }

		public abstract View GetView (int position, View convertView, ViewGroup parent);

		public virtual View GetDropDownView (int position, View convertView, ViewGroup parent)
		{
			return GetView (position, convertView, parent);
		}

		public virtual bool IsEnabled (int position)
		{
			return true;
		}

		public void NotifyDataSetChanged ()
		{
			Changed?.Invoke ();
		}
	}

	public class ArrayAdapter<T> : BaseAdapter
	{
		readonly List<T> m_items;
		readonly int m_resource;
		readonly int m_textViewResourceId;
		int m_dropDownResource;

		public ArrayAdapter (Context context, int resource) : this (context, resource, 0, new List<T> ())
		{
		}

		public ArrayAdapter (Context context, int resource, IList<T> objects) : this (context, resource, 0, objects)
		{
		}

		public ArrayAdapter (Context context, int resource, int textViewResourceId) : this (context, resource, textViewResourceId, new List<T> ())
		{
		}

		public ArrayAdapter (Context context, int resource, int textViewResourceId, IList<T> objects)
		{
			Context = context;
			m_resource = m_dropDownResource = resource;
			m_textViewResourceId = textViewResourceId;
			m_items = new List<T> (objects);
		}

		public Context Context { get; }

		public override int Count { get { return m_items.Count; } }

		public T GetItem (int position)
		{
			return m_items[position];
		}

		public int GetPosition (T item)
		{
			return m_items.IndexOf (item);
		}

		public void Add (T item)
		{
			m_items.Add (item);
			NotifyDataSetChanged ();
		}

		public void AddAll (ICollection<T> collection)
		{
			m_items.AddRange (collection);
			NotifyDataSetChanged ();
		}

		public void Insert (T item, int index)
		{
			m_items.Insert (index, item);
			NotifyDataSetChanged ();
		}

		public void Remove (T item)
		{
			m_items.Remove (item);
			NotifyDataSetChanged ();
		}

		public void Clear ()
		{
			m_items.Clear ();
			NotifyDataSetChanged ();
		}

		public void SetDropDownViewResource (int resource)
		{
			m_dropDownResource = resource;
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			return CreateViewFromResource (position, convertView, parent, m_resource);
		}

		public override View GetDropDownView (int position, View convertView, ViewGroup parent)
		{
			return CreateViewFromResource (position, convertView, parent, m_dropDownResource);
		}

		/// <summary>Inflates the row (or reuses convertView) and writes the item's text into its text view.</summary>
		View CreateViewFromResource (int position, View convertView, ViewGroup parent, int resource)
		{
			var view = convertView ?? LayoutInflater.From (Context).Inflate (resource, parent, false);
			var text = m_textViewResourceId == 0 ? view as TextView : view.FindViewById<TextView> (m_textViewResourceId);
			// Android throws IllegalStateException with this message. This stub throws
			// InvalidOperationException.
			if (text == null)
				throw new InvalidOperationException ("ArrayAdapter requires the resource ID to be a TextView");
			// A null item shows as an empty text here. Android's ArrayAdapter calls toString on
			// the item and fails on null.
			text.Text = GetItem (position)?.ToString () ?? "";
			return view;
		}
	}
}
