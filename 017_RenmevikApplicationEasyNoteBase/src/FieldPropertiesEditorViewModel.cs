/*
 * Backs a dialog that adds or edits one keyword field of a tagging template. The constructor
 * copies the field's Category and Label into two syntax validators, which then hold the text being
 * edited. The UI binds to those properties and to CanCommit. It then calls Commit to write the
 * values back, add the field and save the template, or DeleteField to remove the field and save.
 */
#region Copyright and Namespaces

using System.ComponentModel;

using Renmevik.Common;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;
using Renmevik.ViewModel;
using Renmevik.Application.EasyNote.Base.Resources;

#endregion

namespace Renmevik.Application.EasyNote.Base
{
	public class FieldPropertiesEditorViewModel : PropertiesEditorViewModel, IMainViewModel
	{


		#region Constructors

        /// ------------------------------------------------------
        public FieldPropertiesEditorViewModel(IPresenterItemTaggingTemplate taggingTemplate, ITaggingTool tool, bool isNew) :
			base(taggingTemplate, tool.SchemaRef)
		{
			m_field = tool as Field;
            m_isNew = isNew;
            // Only the category gets a rule here, and it rejects empty or whitespace-only text, so
            // CanCommit stays false until a category is typed.
            m_categoryValidator.AddRule(new SyntaxRule("^(?!\\s*$).+", EasyNoteBaseStrings.ValidationError_CategoryEmpty));

			// Assigning through the properties fills the validators, so validity is computed from
			// the field's current values from the start.
			Category = m_field.Category;
			Label    = m_field.Label;
		}

        #endregion
        #region Update field

        /// ------------------------------------------------------
        public bool CanCommit
        {
            get
            {
                return m_categoryValidator.IsValid && m_labelValidator.IsValid;
            }
        }

        /// ------------------------------------------------------
        public void Commit()
		{
			// The values go back onto the same Field object before AddField hands it to the base
			// editor, and then the whole template is saved.
			if (m_field != null)
			{
				m_field.Category = Category;
				m_field.Label    = Label;
				m_field.SchemaRef = SchemaRef;
				AddField(m_field);
			}

			SaveTaggingTemplate();
		}

        /// ------------------------------------------------------
        public void DeleteField()
		{ 
			RemoveField(m_field);
			SaveTaggingTemplate();
		}


        /// ------------------------------------------------------
        public bool CanDeleteField
        {
            get
            {
                // A field being created is not in the template yet, so only existing fields can be
                // deleted.
                return !m_isNew;
            }
        }

        #endregion
        #region UI

        /// ------------------------------------------------------
        public string TitleForUI
		{
			get
			{
                return (m_isNew) ? EasyNoteBaseStrings.FieldPropertiesEditor_AddKeyword : EasyNoteBaseStrings.FieldPropertiesEditor_EditKeyword;;
			}
		}

        /// ------------------------------------------------------
        public string Category
		{
			get
			{
                return m_categoryValidator.Input;
			}

			set
			{
				// Only a real change updates the validator and notifies. LabelHintText is raised
				// too because it echoes Category.
				if (m_categoryValidator.Input != value)
				{
                    m_categoryValidator.Input = value;
					RaisePropertyChanged("CanCommit");

                    // Western languages build hint text combining Category and Label, whereas some Asian Languages don't.
					RaisePropertyChanged("LabelHintText");
				}
			}
		}

        /// ------------------------------------------------------
        public string Label
		{
			get
			{
                return m_labelValidator.Input;
			}

			set
			{
                RaisePropertyChanged("CanCommit");
                m_labelValidator.Input = value;
			}
		}

        /// ------------------------------------------------------
        public string LabelHintText
		{
			get
			{
                // The hint is the category text itself, so it changes whenever Category does.
                return Category;
			}
		}

		#endregion

		//-------------------------------------------------------
		#region Implement Dispose pattern.

		protected override void DisposeDerived()
		{
			base.DisposeDerived();
		}

		#endregion
        #region Implement IMainViewModel

		public void Activate(bool isActive)
		{
			// Only records the flag; activation has no other effect in this class.
			m_isActive = isActive;
		}

		public bool IsActive
		{
			get
			{
				return m_isActive;
			}
		}

        #endregion
        #region members

        private Field               m_field      = null;
        private bool                m_isNew      = false;
		private bool                m_isActive   = false;

        SyntaxValidator m_categoryValidator = new SyntaxValidator();
        SyntaxValidator m_labelValidator = new SyntaxValidator();

        #endregion
    }
}
