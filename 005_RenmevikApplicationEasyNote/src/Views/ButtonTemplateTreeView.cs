/*
 * Two small view models give each entry of the button template list a label and an icon resource
 * through IButtonTemplateViewModel. ButtonTemplateViewModel pairs a button template with its
 * editor command arguments. DocumentKeywordViewModel pairs a document field with its lexicon
 * command arguments. Each can also be built from an explicit label and icon.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Utilities;
using Renmevik.Control.MonoDroid.Presenter;
using Renmevik.Model.Tagging;
using System.ComponentModel;

namespace Renmevik.Application.EasyNote.Views
{
    internal class ButtonTemplateViewModel : IButtonTemplateViewModel
    {
        int m_imageResource;
        string m_label;

        public ButtonTemplateViewModel(EnterButtonTemplatePropertiesEditorModeCommandArgs args, string label, int imageResource)
        {
            this.Args = args;
            m_label = label;
            m_imageResource = imageResource;
        }

        public ButtonTemplateViewModel(EnterButtonTemplatePropertiesEditorModeCommandArgs args, IButtonTemplate buttonTemplate)
        {
            this.Args = args;

            m_label = buttonTemplate.Category;
            // Simple templates show the category icon; every other behavior shows the keyword
            // icon.
            if (buttonTemplate.Behavior == ButtonTemplateBehavior.Simple)
            {
                m_imageResource = Resource.Drawable.Category_ICO;
            }
            else
            {
                m_imageResource = Resource.Drawable.Keyword_ICO;
            }
        }

        public EnterButtonTemplatePropertiesEditorModeCommandArgs Args { get; private set; }

        public string Label
        {
            get { return m_label; }
        }

        public int ImageResource
        {
            get { return m_imageResource; }
        }
    }

    internal class DocumentKeywordViewModel : IButtonTemplateViewModel
    {
        LexiconEntryModeCommandArgs m_args;
        string m_label;
        int m_imageResource;

        public DocumentKeywordViewModel(LexiconEntryModeCommandArgs args, string label, int imageResource)
        {
            m_args = args;
            m_label = label;
            m_imageResource = imageResource;
        }

        public DocumentKeywordViewModel(LexiconEntryModeCommandArgs args, Renmevik.Model.Tagging.Field field)
        {
            m_args = args;

            // Without a field label only the category is shown; otherwise both appear, e.g. label
            // "BP" and category "Vitals" give "BP (Vitals)".
            if (string.IsNullOrEmpty(field.Label))
            {
                m_label = field.Category;
            }
            else
            {
               m_label = field.Label + " (" + field.Category + ")";
            }

            // Fields built from a model always use the keyword icon.
            m_imageResource = Resource.Drawable.Keyword_ICO;
        }

        #region IButtonTemplateViewModel Implementation

        public LexiconEntryModeCommandArgs Args { get { return m_args; } }
        public string Label { get { return m_label; } }
        public int ImageResource { get { return m_imageResource; } }
        #endregion
    }
}
