/*
 * Feeds a spinner with the schema references of a field-properties view model. Each entry is shown
 * by the name at the same index in SchemaNames, so the two lists must stay aligned. Drop-down rows
 * mark the entry at Selection with a visible icon.
 */
using Android.Content;
using Android.Widget;

using Renmevik.Application.EasyNote.Base;

using View=Android.Views.View;
using ViewGroup=Android.Views.ViewGroup;

namespace Renmevik.Application.EasyNote.Adapters
{
	internal class KeywordTypeAdapter : ArrayAdapter<Renmevik.Model.Tagging.SchemaRef>
	{
		FieldPropertiesEditorViewModel m_vm;

		public KeywordTypeAdapter(Context context, FieldPropertiesEditorViewModel vm)
			: base(context, Android.Resource.Layout.SimpleSpinnerItem, vm.SchemaRefs)
		{
			m_vm = vm;
			Selection = 0;
		}

		public int Selection
		{
			get;
			set;
		}

		public override View GetDropDownView(int position, View convertView, ViewGroup parent)
		{
			View v = convertView;
			if (v == null)
			{
				v = Android.Views.LayoutInflater.From(this.Context).Inflate(2131493041, null);
			}

			TextView text = v.FindViewById<TextView>(2131296915);
			text.Text = m_vm.SchemaNames[position];

			var picto = v.FindViewById<ImageView>(2131296626);
			// Invisible rather than Gone keeps the icon's space, so the labels of selected and
			// unselected rows line up.
			picto.Visibility = position == Selection ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Invisible;

			return (v);
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View view = base.GetView(position, convertView, parent);
			TextView text = view.FindViewById<TextView>(Android.Resource.Id.Text1);
			text.Text = m_vm.SchemaNames[position];
			return view;
		}
	}
}
