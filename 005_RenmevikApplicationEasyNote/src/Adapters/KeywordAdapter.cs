/*
 * Spinner adapter for a string list whose drop-down rows show each entry's text next to an image.
 * The image is visible only on the row at Selection, which is set at construction and can be
 * changed later. The closed spinner uses the platform's simple item layout.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;

using Renmevik.Application.EasyNote.Base;

using System.Collections.Generic;

namespace Renmevik.Application.EasyNote.Adapters
{
    class KeywordAdapter : ArrayAdapter<string>
    {
        public KeywordAdapter(Context context, List<string> entries, int selection)
            : base(context, Android.Resource.Layout.SimpleSpinnerItem, entries)
        {
            Selection = selection;
        }

        public int Selection { get; set; }

        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            View result = convertView;
            if (result == null)
            {
                result = LayoutInflater.From(Context).Inflate(EasyNote.Resource.Layout.publish_dropdown_text_layout, null);
            }
            TextView textView = result.FindViewById<TextView>(EasyNote.Resource.Id.textView);
            textView.Text = GetItem(position);
            ImageView imageView = result.FindViewById<ImageView>(EasyNote.Resource.Id.imageView);
            // Rows are recycled, so every other row must set the image to Invisible rather than
            // keep its old state; Invisible keeps the image's space, so the texts stay aligned.
            if (position == Selection)
            {
                imageView.Visibility = ViewStates.Visible;
            }
            else
            {
                imageView.Visibility = ViewStates.Invisible;
            }
            return result;
        }
    }
}
