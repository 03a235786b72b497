/*
 * Lists upload channels by name, in both the collapsed spinner and its drop-down, using one row
 * layout for both.
 */
using System.Collections.Generic;

using Android.Content;
using Android.Widget;

using Renmevik.ViewModel.Publisher;

using View=Android.Views.View;
using ViewGroup=Android.Views.ViewGroup;

namespace Renmevik.Application.EasyNote.Adapters
{
	public class UploadableChannelAdapter : ArrayAdapter<IUploadableChannelViewModel> 
	{
		public UploadableChannelAdapter(Context context, IList<IUploadableChannelViewModel> objects) 
			: base(context, 2131493008, 2131296270, objects)
		{		
		}

		/// <summary>
		/// Starts with no items.
		/// </summary>
		public UploadableChannelAdapter(Context context) 
			: base(context, 2131493008, 2131296270)
		{		
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View view = base.GetView(position, convertView, parent);

			TextView text = view.FindViewById<TextView>(2131296270);
			// The text is set from Name explicitly, so the view model's ToString is not what the
			// row shows.
			text.Text = GetItem(position).Name;

			return view;
		}

		public override View GetDropDownView(int position, View convertView, ViewGroup parent)
		{
			// The drop-down rows are built exactly like the collapsed view.
			return GetView(position, convertView, parent);
		}
	}
}
