/*
 * Variant of the tagging button for a settings dialog, which builds its label from LabelForEditing
 * instead of LabelForDisplay, with the first space turned into a line break.
 */
namespace Renmevik.Application.EasyNote.Views
{
    using Android.Content;
    using Android.Util;

    /// <summary>
    /// Display a tagging button in a game settings dialog
    /// </summary>
    public class TaggingButtonEditView : TaggingButtonView
    {
        public TaggingButtonEditView(Context context)
            : base(context)
        {
        }

        public TaggingButtonEditView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public TaggingButtonEditView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
        }

        protected override string GetButtonLabel()
        {
            string text = m_taggingButton.LabelForEditing;
            var firstBlank = text.IndexOf(' ');
            if (firstBlank > -1)
            {
                // Only the first space is replaced. For example, "Shot on goal" becomes "Shot\non
                // goal", and text without a space is returned unchanged.
                text = text.Remove(firstBlank, 1).Insert(firstBlank, "\n");
            }

            return text;
        }
    }
}
