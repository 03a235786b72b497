/*
 * Holds a tagging panel's editable state: two pages of buttons, the game sheet, schemas, lexicons,
 * button templates and a set of permanent buttons. AddTool and RemoveTool keep each button's Panel
 * back-reference and the permanent set in step with page membership. Schemas and lexicons are
 * looked up by SchemaRef.Id, not by instance. Clone goes through the XML form, and
 * ConvertFromV1ToV2 rewrites older entries in place.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Renmevik.Model.Tagging
{
    /// <summary>
    /// A tagging panel of two pages.
    /// </summary>
    public class TaggingPanel : ITaggingPanel
    {
        private const int g_maxButtonGroupCount = 8;
        private const int g_maxFieldCount = 8;

        /// <summary>
        /// There is one list per page, so PanelCount is fixed at two. Every page index passed to
        /// the methods below must be 0 or 1, or the array access throws.
        /// </summary>
        private readonly List<TaggingButton>[] m_panels = { new List<TaggingButton>(), new List<TaggingButton>() };
        private readonly GameSheet m_gameSheet = new GameSheet();
        private readonly List<Schema> m_schemas = new List<Schema>();
        private readonly List<IButtonTemplate> m_buttonTemplates = new List<IButtonTemplate>();
        private readonly List<Lexicon> m_lexicons = new List<Lexicon>();
        /// <summary>
        /// Holds the buttons switched on with TogglePermanentButton. XMLSerializer does not write
        /// this set, so Clone and a save-and-load leave it empty.
        /// </summary>
        private readonly List<TaggingButton> m_permanentButtons = new List<TaggingButton>();

        public GameSheet GameSheet
        {
            get { return m_gameSheet; }
        }

        public IList<Schema> Schemas
        {
            get { return m_schemas; }
        }

        public IList<IButtonTemplate> ButtonTemplates
        {
            get { return m_buttonTemplates; }
        }

        public IEnumerable<Lexicon> Lexicons
        {
            get { return m_lexicons; }
        }

        public int PanelCount
        {
            get { return m_panels.Length; }
        }

        public int PanelWidth { get; set; }

        public int PanelHeight { get; set; }

        public int MaxButtonGroupCount
        {
            get { return g_maxButtonGroupCount; }
        }

        public int MaxFieldCount
        {
            get { return g_maxFieldCount; }
        }

        public bool Protected { get; internal set; }

        public bool Locked { get; set; }

        public bool ShowSecondPanel { get; set; }

        public ReadOnlyCollection<TaggingButton> PermanentButtons
        {
            // Returns a read-only view over the live list, so later toggles show through a
            // collection already handed out.
            get { return m_permanentButtons.AsReadOnly(); }
        }

        public void AddSchema(Schema schema)
        {
            m_schemas.Add(schema);
        }

        public void AddLexicon(Lexicon lexicon)
        {
            m_lexicons.Add(lexicon);
        }

        public Schema GetSchema(SchemaRef schemaRef)
        {
            // Matches on Id, so a reference read back from XML finds the same schema. The first
            // schema with that id wins, and a null reference gives null.
            return schemaRef == null ? null : m_schemas.Find(schema => schema.SchemaRef.Id == schemaRef.Id);
        }

        public Lexicon GetLexicon(SchemaRef schemaRef)
        {
            return schemaRef == null ? null : m_lexicons.Find(lexicon => lexicon.SchemaRef.Id == schemaRef.Id);
        }

        public IEnumerable<ITaggingTool> GetPanel(int panelIndex)
        {
            return m_panels[panelIndex];
        }

        public void AddTool(int panelIndex, TaggingButton button)
        {
            m_panels[panelIndex].Add(button);
            button.Panel = this;
        }

        public void RemoveTool(int panelIndex, TaggingButton button)
        {
            // Panel and the permanent state are cleared only when the button was actually on the
            // given page. Naming the other page changes nothing.
            if (m_panels[panelIndex].Remove(button))
            {
                button.Panel = null;
                m_permanentButtons.Remove(button);
            }
        }

        /// <summary>
        /// A page holds at most one button per cell.
        /// </summary>
        public bool CanAddTool(int panelIndex)
        {
            // Compares the button count with the cell count. A 4 by 3 panel takes 12 buttons, and
            // while width or height is still 0 nothing can be added.
            return m_panels[panelIndex].Count < PanelWidth * PanelHeight;
        }

        public ITaggingTool GetLastTool(int panelIndex)
        {
            return m_panels[panelIndex].LastOrDefault();
        }

        public void AddButtonTemplate(IButtonTemplate buttonTemplate)
        {
            m_buttonTemplates.Add(buttonTemplate);
        }

        public void RemoveButtonTemplate(IButtonTemplate buttonTemplate)
        {
            m_buttonTemplates.Remove(buttonTemplate);
        }

        public void TogglePermanentButton(TaggingButton button)
        {
            // Remove returns false when the button is absent, so each call flips the button's
            // membership and never adds it twice.
            if (!m_permanentButtons.Remove(button))
            {
                m_permanentButtons.Add(button);
            }
        }

        public void ResetPermanentButtons()
        {
            m_permanentButtons.Clear();
        }

        /// <summary>
        /// A copy through the saved form of the panel; the switched-on buttons are not copied.
        /// </summary>
        public ITaggingPanel Clone()
        {
            TaggingPanel copy = new TaggingPanel();
            // The round trip gives the copy new schemas, lexicons, entries and buttons. Only
            // TaggingButton objects on pages and the three written constraint kinds are carried
            // over.
            XMLDeserializer.FromXml(XMLSerializer.ToXml(this), copy);
            return copy;
        }

        /// <summary>
        /// Panels of the first version kept the team and player of a button or field as a single
        /// keyword value. This moves such a value to the default column of its schema and lists
        /// the entry in the schema's lexicon.
        /// </summary>
        public void ConvertFromV1ToV2()
        {
            foreach (ITaggingTool tool in m_panels.SelectMany(page => page).Cast<ITaggingTool>().Concat(m_gameSheet.Fields))
            {
                Schema schema = GetSchema(tool.SchemaRef);
                Lexicon lexicon = GetLexicon(tool.SchemaRef);
                SchemaColumnDefinition column = schema != null ? schema.Columns.FirstOrDefault(c => c.IsDefault) : null;
                LexiconValue value;
                // Skips keyword tools, tools whose schema has no default column or has no lexicon,
                // and entries with no value under the keyword column.
                if (tool.IsKeywordSchema || column == null || lexicon == null || tool.LexiconEntry == null
                    || !tool.LexiconEntry.Values.TryGetValue(LexiconEntry.KeywordColumnName, out value))
                {
                    continue;
                }
                // Example: a player button whose entry holds text "A" under the keyword column,
                // with a player schema whose default column is "Name", ends up with "A" under
                // "Name". The entry object itself is changed, not replaced.
                tool.LexiconEntry.RemoveValue(LexiconEntry.KeywordColumnName);
                tool.LexiconEntry.AddValue(column.Name, value);
                // The lexicon gets a clone rather than the tool's own entry, and only when
                // GetLexiconEntryIndex finds no match.
                if (lexicon.GetLexiconEntryIndex(tool.LexiconEntry) == -1)
                {
                    lexicon.AddLexiconEntry(tool.LexiconEntry.Clone());
                }
            }
        }
    }
}
