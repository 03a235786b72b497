using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Renmevik.Application.EasyNote.Base.Implementations;
using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;

namespace Renmevik.Application.EasyNote.Base
{
	/// <summary>
	/// Edits one player or team entry of the tagging tool's schema as a list of fields, then stores
	/// it in the lexicon and the tagging template.
	/// </summary>
	public class LexiconEntryEditorViewModel : LexiconEntryViewModelBase
	{
		public LexiconEntryEditorViewModel (IPresenterItemTaggingTemplate taggingTemplate, ITaggingTool taggingTool, Lexicon lexicon, LexiconEntry lexiconEntry, bool isNew)
			: base (taggingTemplate, taggingTool, lexicon)
		{
			m_isNew = isNew;
			m_lexiconEntry = lexiconEntry;
			m_lexiconEntryProviderViewModel = new LexiconProviderViewModel (taggingTemplate);

			InitializeFields ();
		}

		protected override void DisposeDerived ()
		{
			if (m_lexiconEntryProviderViewModel != null) {
				m_lexiconEntryProviderViewModel.Dispose ();
				m_lexiconEntryProviderViewModel = null;
			}
			base.DisposeDerived ();
		}

		private bool m_isNew = true;
		private LexiconProviderViewModel m_lexiconEntryProviderViewModel;

		private LexiconEntry m_lexiconEntry;

		private List<Field> m_fields = new List<Field> ();

		/// <summary>
		/// Builds one field per schema column, in column order; Fields, validation and
		/// UpdateLexiconEntry all follow this order.
		/// </summary>
		private void InitializeFields ()
		{
			m_fields.Clear ();

			Schema schema = GetSchema (m_taggingTool.SchemaRef);

			//(1) Add fields for all columns of the tagging schema (if column type is not schemaref, add a nested lexiconentry)
			foreach (SchemaColumnDefinition col in schema.Columns) {

				LexiconEntry value = null;
				SchemaRef fieldSchemaRef = SchemaRef.KeywordSchema;
				string caption = null;

				if (col.ColumnType is SchemaColumnType) {

					LexiconValue lexiconValue;
					if (m_lexiconEntry != null && m_lexiconEntry.Values.Count > 0 && m_lexiconEntry.Values.TryGetValue (col.Name, out lexiconValue)) {
						// Clones the nested entry so editing the field does not change the entry
						// held by the lexicon until Commit.
						value = (lexiconValue.Value as LexiconEntry).Clone ();
					}

					fieldSchemaRef = (col.ColumnType as SchemaColumnType).SchemaRef;

				} else {
					// if it is not SchemaRef it is LocalList
					value = new LexiconEntry ();
					LexiconValue lexiconValue;
					if (m_lexiconEntry != null && m_lexiconEntry.Values.Count > 0 && m_lexiconEntry.Values.TryGetValue (col.Name, out lexiconValue)) {
						// A non-reference column keeps its value as a string under the key "Value"
						// of a fresh entry; a column with no stored value gets an empty entry.
						value.AddValue ("Value", new LexiconValue (lexiconValue.Value as string));
					}
				}

				m_fields.Add (new Field { Category = col.Name, SchemaRef = fieldSchemaRef, LexiconEntry = value, Label = caption });
			}
		}

		public LexiconEntry LexiconEntry
		{
			get { return m_lexiconEntry; }
		}

		/// <summary>
		/// Clears the entry and rebuilds it from the fields, so values of columns no longer in the
		/// schema are dropped.
		/// </summary>
		public void UpdateLexiconEntry ()
		{
			Schema schema = GetSchema (m_taggingTool.SchemaRef);

			// This could happen if we're cancelling the operation: this is the way to update the entry in the database
			m_lexiconEntry.Clear ();

			//(1) Add field values for all columns of the schema (if it contains a LexiconEntry, add it)
			foreach (Field field in this.Fields) {
				UpdateLexiconEntry (m_lexiconEntry, field, schema);

			}
		}

		public LexiconProviderViewModel LexiconProviderViewModel { get { return m_lexiconEntryProviderViewModel; } }

		public ReadOnlyCollection<Field> Fields { get { return m_fields.AsReadOnly (); } }

		public bool IsNew
		{
			get { return m_isNew; }
		}

		public string LabelForDisplay
		{
			get
			{
				string label = null;
				if (m_taggingTool.SchemaRef.Id == SchemaRef.PlayerSchema.Id)
					label = IsNew ? EasyNoteBaseStrings.LexiconEntryNewPlayer : EasyNoteBaseStrings.LexiconEntryEditPlayer;
				else if (m_taggingTool.SchemaRef.Id == SchemaRef.TeamSchema.Id)
					label = IsNew ? EasyNoteBaseStrings.LexiconEntryNewTeam  : EasyNoteBaseStrings.LexiconEntryEditTeam;
				// Stays null for schemas other than player and team.
				return label;
			}
		}
		/// <summary>
		/// Return the first invalid field 
		/// </summary>
		/// <value>The first invalid field</value>
		public Field FirstInvalidField {
			// Uses the same mandatory-empty test as CanCommit, so the field returned here is the
			// one that blocks saving.
			get
			{
				foreach (var @field in this.Fields)
				{
					var column = m_schema.ColFromName(@field.Category);
					if (column != null && column.IsMandatory
					    && String.IsNullOrEmpty(m_lexiconEntryProviderViewModel.GetFieldValueForDisplay(@field)))
					{
						return @field;
					}
				}
				return null;
			}
		}


		/// <summary>
		/// Checks if the lexicon entry can be saved.
		/// Return true if all mandatory field are non-empty
		/// </summary>
		/// <value><c>true</c> if can save; otherwise, <c>false</c>.</value>
		public bool CanCommit
		{
			get
			{
                foreach (var @field in this.Fields)
                {
                    var column = m_schema.ColFromName(@field.Category);
                    if (column != null && column.IsMandatory && String.IsNullOrEmpty(m_lexiconEntryProviderViewModel.GetFieldValueForDisplay(@field)))
                    {
                        return false;
                    }
                }
                return true;
			}
		}

		public void Commit ()
		{
			// Rebuilds the entry first, so the empty check below sees the edited values rather
			// than the loaded ones.
			UpdateLexiconEntry ();

			if (m_lexiconEntry != null && m_lexiconEntry.Values.Count > 0) {

				if (m_isNew) {
					// A new entry already present in the lexicon is not added a second time, but
					// it is still registered and marked as no longer new.
					int entryIndex = m_lexicon.GetLexiconEntryIndex (m_lexiconEntry);
					if (entryIndex == -1)
						m_lexicon.AddLexiconEntry (m_lexiconEntry.Clone ());
					m_isNew = false;
				} else {
					m_lexicon.ReplaceLexiconEntry (m_taggingTool.LexiconEntry, m_lexiconEntry.Clone ());
				}
				LexiconEntryFactory.RegisterLexiconEntry (this.m_schema, this.m_lexiconEntry);
			}
			// hack: tag button from properties wizard is a clone of one inside the template
			// so we need to do this to make the button reference this entry for the updated
			// information to result in better storage when the template is saved
			if (m_taggingTool is TaggingButton) {
				(m_taggingTool as TaggingButton).DynamicLexiconEntry = m_lexiconEntry.Values.Count == 0 ? null : m_lexiconEntry.Clone ();
			} else {
				// An entry with no values leaves the tool with no entry instead of an empty one;
				// the tool and lexicon receive clones, never the edited instance.
				m_taggingTool.LexiconEntry = m_lexiconEntry.Values.Count == 0 ? null : m_lexiconEntry.Clone ();
			}
			SaveTaggingTemplate ();        }

		/// <summary>
		/// Does nothing when the tool has no entry, and in that case the template is not saved.
		/// </summary>
		public void DeleteLexiconEntry ()
		{
			//Be aware that entry could be located in the lexicon, in the tagging tool etc.
			if (m_taggingTool.LexiconEntry != null) {
				DeleteLexiconEntry (m_taggingTool.LexiconEntry);
				m_taggingTool.LexiconEntry = null;
				SaveTaggingTemplate ();
			}
		}
		public string SaveButtonLabelForDisplay { get { return EasyNoteBaseStrings.LexiconEntrySave; } }
		public string DeleteButtonLabelForDisplay { get { return EasyNoteBaseStrings.LexiconEntryDelete; } }
	}
}
