/*
 * Holds two list adapters for lexicon entries, both of which can mark one row as selected with an
 * icon. LexiconEntryAdapter shows plain entries. PlayerEntryAdapter mixes selectable entries with
 * non-selectable header rows that group them; it reports the headers as disabled and inflates a
 * separate layout for them.
 */
using System.Collections.Generic;

using Android.Content;
using Android.Widget;

using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Model.Tagging;
using Renmevik.ViewModel;

using View = Android.Views.View;
using ViewGroup = Android.Views.ViewGroup;

namespace Renmevik.Application.EasyNote.Adapters
{
	class LexiconEntryAdapter : ArrayAdapter<LexiconEntry>
	{
		public LexiconEntryAdapter(Context context, List<LexiconEntry> entries, int selection)
			: base(context, 2131493041, 2131296915, entries)
		{ 
			Selection = selection;
		}

		public int Selection
		{
			get;
			set;
		}

		public override View GetView (int position, View convertView, ViewGroup parent)
		{
			var view = base.GetView (position, convertView, parent);

			var picto = view.FindViewById (2131296626);

			// Selection -1 means there is no selection, so the icon is removed entirely. Otherwise
			// only the selected row shows it, and the other rows keep its space empty so their
			// labels stay aligned.
			if (Selection == -1)
			{
				picto.Visibility = Android.Views.ViewStates.Gone;
			}
			else
			{
				if (position == Selection)
				{
					picto.Visibility = Android.Views.ViewStates.Visible;
				}
				else
				{
					picto.Visibility = Android.Views.ViewStates.Invisible;
				}
			}
			
			return view;
		}
	}

	class LexiconEntryViewModel
	{
		public LexiconEntryViewModel(LexiconEntry le, bool isSelectable)
		{
			LexiconEntry = le;
			IsSelectable = isSelectable;
		}

		public LexiconEntry LexiconEntry { get; private set; }
		public bool IsSelectable { get; private set; }		

		public override string ToString()
		{			
			return LexiconEntry.Label;
		}
	}

	class PlayerEntryAdapter : ArrayAdapter<LexiconEntryViewModel>
	{
		public PlayerEntryAdapter(Context context, List<LexiconEntryViewModel> entries, int selection)
			: base(context, 2131493041, 2131296915, entries)
		{
			Selection = selection;
		}

		public int Selection
		{
			get;
			set;
		}

		/// <summary>
		/// Header rows report disabled, so the list does not let them be clicked or selected.
		/// </summary>
		public override bool IsEnabled(int position)
		{
			//  Return whether this item is selectable.
			return GetItem(position).IsSelectable;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			TextView textview = null;
			View view = null;

			LexiconEntryViewModel item = GetItem(position);

			//  Construct the view based on whether it is selectable.
			if (item.IsSelectable)
			{
				// A recycled view that holds the header text view is a header row, so it is
				// dropped; the base adapter then inflates a regular entry row instead.
				if (convertView != null)
				{
					textview = convertView.FindViewById<TextView>(2131296569);
					if (textview != null)
						convertView = null;
				}

				view = base.GetView(position, convertView, parent);
				var picto = view.FindViewById(2131296626);

				if (Selection == -1)
				{
					picto.Visibility = Android.Views.ViewStates.Gone;
				}
				else
				{
					if (position == Selection)
						picto.Visibility = Android.Views.ViewStates.Visible;
					else
						picto.Visibility = Android.Views.ViewStates.Invisible;
				}
			}
			else
			{
				//  Ontherwise create the textview used to group items together.
				if (textview == null)
				{
					view = Android.Views.LayoutInflater.From(this.Context).Inflate(2131492939, null);
					textview = view.FindViewById<TextView>(2131296569);
				}

				// Header rows show LexiconEntry.ToString(), while entry rows show the view model's
				// ToString, which is the entry's Label.
				if (item.LexiconEntry!=null && textview!=null)
				{
					textview.Text = item.LexiconEntry.ToString();
				}
			}

			return view;
		}
	}

}
