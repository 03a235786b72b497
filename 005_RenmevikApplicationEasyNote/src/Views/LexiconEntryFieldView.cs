/*
 * Shows one lexicon field as a label plus a button carrying the field's current value, and opens
 * the lexicon entry picker when the button is tapped. The view model and the command args are both
 * set-only, and each setter re-renders. Text only changes once both are non-null, so they may be
 * assigned in either order.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

using Renmevik.Application.EasyNote.Base;

using static Renmevik.ViewModel.EasyNoteCommands;
using Renmevik.Model.Tagging;

namespace Renmevik.Application.EasyNote.Views
{
    public class LexiconEntryFieldView : LinearLayout
    {
        private Button m_button_pickValue;
        private TextView m_textView_label;

        private LexiconProviderViewModel m_vm;
        private LexiconEntryModeCommandArgs m_args;

        public LexiconEntryFieldView(Context context) : base(context)
        {
            Initialize();
        }

        public LexiconEntryFieldView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        private void Initialize()
        {
            View rootView = LayoutInflater.FromContext(Context).Inflate(Renmevik.Application.EasyNote.Resource.Layout.lexiconentry_field_view, this);

            m_button_pickValue = rootView.FindViewById<Button>(Renmevik.Application.EasyNote.Resource.Id.button_lexiconentryfieldview_pickValue);
            m_button_pickValue.Click += m_button_pickValue_Click;

            m_textView_label = rootView.FindViewById<TextView>(Renmevik.Application.EasyNote.Resource.Id.textview_lexiconentryfieldview_label);
        }

        private void m_button_pickValue_Click(object sender, EventArgs e)
        {
            // Passes whatever args were last set, or null if none were, with the button as the
            // second argument.
            EnterLexiconEntryPickerModeCommand.Execute(m_args, m_button_pickValue);
        }

        public LexiconProviderViewModel ViewModel
        {
            set
            {
                m_vm = value;
                ViewModelToView();
            }
        }

        public LexiconEntryModeCommandArgs LexiconEntryModeCommandArgs
        {
            set
            {
                m_args = value;
                ViewModelToView();
            }
        }

        private void ViewModelToView()
        {
            // Until both values are present the label and button keep their inflated text.
            if (m_args != null && m_vm != null)
            {
                // The tool is cast with as, so a tool that is not a Field reaches both display
                // calls as null.
                m_textView_label.Text = m_vm.GetFieldLabelForDisplay(m_args.Params.Tool as Field);
                m_button_pickValue.Text = m_vm.GetFieldValueForDisplay(m_args.Params.Tool as Field);
            }
        }
    }
}
