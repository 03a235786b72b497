/*
 * Array adapters that turn model lists into rows for spinners and grids. Each builds its row from
 * the platform base view or a custom layout and then adjusts it for its item type. The adjustments
 * include marking a selected drop-down row, choosing an icon by button behavior, and painting
 * color swatches instead of text. The Selection properties are plain values that callers must keep
 * in step with the spinner, because none of these adapters update them itself.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Converters;
using Renmevik.Model.Presenter;
using Renmevik.ViewModel.Publisher;
using Renmevik.Model.Tagging;
using System.Collections.Generic;

namespace Renmevik.Application.EasyNote.Adapters
{
    class StringAdapter: ArrayAdapter<string> 
    {
        public StringAdapter(Context context, IList<string> items) : base(context, Android.Resource.Layout.SimpleSpinnerItem, items)
        {
            SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
        }
        /// <summary>
        /// Index of the drop-down row to highlight; it defaults to 0, so the first row is
        /// highlighted until a caller sets it.
        /// </summary>
        public int Selection { get; set; }

        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            View baseview = base.GetDropDownView(position, convertView, parent);
            // Rows are recycled, so the background is reset to transparent first; otherwise a row
            // once used for the selected index would keep the grey.
            baseview.SetBackgroundResource(Android.Resource.Color.Transparent);
            if (position == Selection)
            {
                baseview.SetBackgroundColor(new Color(0xdf, 0xdf, 0xdf));
            }
            return baseview;
        }

    }

    public class ButtonTemplateAdapter : ArrayAdapter<IButtonTemplate>
    {
        /// <summary>
        /// The base adapter inflates the grid item layout and writes each item's ToString into
        /// buttonTextView; GetView then overwrites that text with the category.
        /// </summary>
        public ButtonTemplateAdapter(Context context, IList<IButtonTemplate> items) : base(context, Resource.Layout.button_template_editor_grid_item, Resource.Id.buttonTextView, items)
        {

        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = base.GetView(position, convertView, parent);
            var tv = view.FindViewById<TextView>(Resource.Id.buttonTextView);
            var im = view.FindViewById<ImageView>(Resource.Id.behaviorImageView);
            IButtonTemplate button = GetItem(position);
            tv.Text = button.Category;
            // Basket buttons get the up-arrow icon; every other behavior gets the plus icon.
            if(button.Behavior == ButtonTemplateBehavior.Basket)
            {
                im.SetImageResource(Resource.Drawable.ic_arrowup);
            }
            else
            {
                im.SetImageResource(Resource.Drawable.ic_plus);
            }
            return view;
        }
    }

    public class UploadableCollectionAdapter : ArrayAdapter<IUploadableCollectionViewModel>
    {
        public UploadableCollectionAdapter(Context context, IList<IUploadableCollectionViewModel> objects) : base(context, Resource.Layout.collection_item, Resource.Id.collectionNameTextView, objects)
        {
        }

        /// <summary>
        /// Starts with an empty list, for items added later through the adapter.
        /// </summary>
        public UploadableCollectionAdapter(Context context) : base(context, Resource.Layout.collection_item, Resource.Id.collectionNameTextView)
        {
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View baseView = base.GetView(position, convertView, parent);
            // Replaces the ToString text written by the base adapter with the collection's Name.
            baseView.FindViewById<TextView>(Resource.Id.collectionNameTextView).Text = GetItem(position).Name;
            return baseView;
        }
    }

    public class ColorAdapter : ArrayAdapter<ColorTag>
    {
        /// <summary>
        /// Since the constructor is private, this is the only way to build a ColorAdapter. The
        /// order of the tags is the order of the spinner entries, so position 0 is Blue and
        /// position 7 is Green.
        /// </summary>
        public static ColorAdapter CreateAdapter(Context context)
        {
            List<ColorTag> items = new List<ColorTag>();
            items.Add(ColorTag.Blue);
            items.Add(ColorTag.Cyan);
            items.Add(ColorTag.Constrasting);
            items.Add(ColorTag.Magenta);
            items.Add(ColorTag.Orange);
            items.Add(ColorTag.Red);
            items.Add(ColorTag.Violet);
            items.Add(ColorTag.Green);

            return new ColorAdapter(context, items);
        }

        private ColorAdapter(Context context, List<ColorTag> items) : 
            base(context, Android.Resource.Layout.SimpleSpinnerItem, items)
        {
            SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
        }

        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            View baseView = base.GetView(position, convertView, parent);
            TextView tv = baseView.FindViewById<TextView>(Android.Resource.Id.Text1);
            ColorTag item = GetItem(position);
            // The text is made fully transparent, so each drop-down row reads as a bar filled with
            // the tag's standard color.
            tv.SetTextColor(new Color(0, 0, 0, 0));
            tv.SetBackgroundColor(
                ColorConverter.ToColor(
                    StyleProvider.GetStandardColor(item)));
            // Gives each drop-down row 12 dp of padding above and below the swatch, converted to
            // pixels for this context.
            int padding = Common.PixelConversion.DPToPixel(12, Context);
            baseView.SetPadding(0, padding, 0, padding);

            return baseView;
        }
        
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View baseView = base.GetView(position, convertView, parent);
            TextView tv = baseView.FindViewById<TextView>(Android.Resource.Id.Text1);
            ColorTag item = GetItem(position);
            // Five spaces give the closed spinner a small swatch of the tag color instead of the
            // tag's name.
            tv.Text = "     ";
            tv.SetBackgroundColor(
                ColorConverter.ToColor(
                    StyleProvider.GetStandardColor(item)));

            return baseView;
        }
    }

    class FieldAdapter : ArrayAdapter<string>
    {
        public FieldAdapter(Context context, IList<string> items) : base(context, Android.Resource.Layout.SimpleSpinnerItem, items)
        {
        }
        public int Selection { get; set; }

        /// <summary>
        /// Same drop-down row as KeywordAdapter: a custom layout with text and an image that is
        /// visible only at Selection.
        /// </summary>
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
