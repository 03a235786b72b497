/*
 * Spinner adapter over plain strings. Its drop-down rows use a custom layout, and an icon is shown
 * only beside the entry at Selection, which starts at 0.
 */
using System.Collections.Generic;

using Android.Content;
using Android.Widget;

using View=Android.Views.View;
using ViewGroup=Android.Views.ViewGroup;

namespace Renmevik.Application.EasyNote.Adapters
{
	class SchemaDropDownAdapter : ArrayAdapter<string>
	{
		public SchemaDropDownAdapter(Context context, IList<string> items)
			: base(context, Android.Resource.Layout.SimpleSpinnerItem, items)
		{
			Selection = 0;
		}

		public int Selection
		{
			get;
			set;
		}

		public override View GetDropDownView(int position, View convertView, ViewGroup parent)
		{
			// A recycled row is reused as it is; a new row is inflated only when convertView is
			// null.
			View v = convertView;
			if (v == null)
			{
				v = Android.Views.LayoutInflater.From(this.Context).Inflate(2131493041, null);
			}

			TextView text = v.FindViewById<TextView>(2131296915);
			text.Text = GetItem(position);

			var picto = v.FindViewById<ImageView>(2131296626);
			picto.Visibility = position == Selection ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Invisible;

			return (v);
		}
	}
}
