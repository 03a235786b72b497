/*
 * Turns a tagging panel into one TaggingPanel element that XMLDeserializer reads back: panel flags
 * as attributes, then GameSheet, Schema, ButtonTemplate, Lexicon and Page children in that order.
 * Optional parts are left out rather than written empty, because the Attribute, SchemaRefAttribute
 * and Entry helpers return null for a null value and LINQ to XML skips null content. The
 * permanent-button set is not written.
 */
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Renmevik.Model.Tagging
{
    /// <summary>
    /// Writes a tagging panel as XML; <see cref="XMLDeserializer"/> reads it back.
    /// </summary>
    public class XMLSerializer
    {
        private readonly XmlWriter m_writer;

        public XMLSerializer(XmlWriter writer)
        {
            m_writer = writer;
        }

        public void Write(ITaggingPanel panel)
        {
            // Builds the whole tree in memory first, then copies it to the writer; nothing here
            // flushes or closes the writer.
            ToXml(panel).WriteTo(m_writer);
        }

        internal static XElement ToXml(ITaggingPanel panel)
        {
            // Booleans are written as "true" or "false" and enums by name, the forms the
            // deserializer's casts and Enum.Parse accept. Every page index below PanelCount gets a
            // Page element, even an empty one, so page positions survive reading. Only
            // TaggingButton tools on a page are written.
            return new XElement("TaggingPanel",
                new XAttribute("width", panel.PanelWidth),
                new XAttribute("height", panel.PanelHeight),
                new XAttribute("locked", panel.Locked),
                new XAttribute("protected", panel.Protected),
                new XAttribute("showSecondPanel", panel.ShowSecondPanel),
                new XElement("GameSheet",
                    Attribute("sceneDefaultName", panel.GameSheet.SceneDefaultName),
                    panel.GameSheet.Fields.Select(field => new XElement("Field",
                        Attribute("category", field.Category),
                        Attribute("label", field.Label),
                        SchemaRefAttribute(field.SchemaRef),
                        Entry("Entry", field.LexiconEntry)))),
                panel.Schemas.Select(schema => new XElement("Schema",
                    Attribute("name", schema.Name),
                    SchemaRefAttribute(schema.SchemaRef),
                    schema.Columns.Select(column => new XElement("Column",
                        new XAttribute("name", column.Name),
                        new XAttribute("default", column.IsDefault),
                        new XAttribute("mandatory", column.IsMandatory),
                        new XAttribute("multiValued", column.IsMultiValued),
                        column.ColumnType != null ? SchemaRefAttribute(column.ColumnType.SchemaRef) : null)))),
                panel.ButtonTemplates.Select(template => new XElement("ButtonTemplate",
                    Attribute("category", template.Category),
                    Attribute("colorTag", template.ColorTag),
                    new XAttribute("behavior", template.Behavior),
                    SchemaRefAttribute(template.SchemaRef))),
                panel.Lexicons.Select(lexicon => new XElement("Lexicon",
                    SchemaRefAttribute(lexicon.SchemaRef),
                    new XAttribute("readOnly", lexicon.IsReadOnly),
                    lexicon.Entries.Select(entry => Entry("Entry", entry)))),
                Enumerable.Range(0, panel.PanelCount).Select(index => new XElement("Page",
                    panel.GetPanel(index).OfType<TaggingButton>().Select(Button))));
        }

        private static XElement Button(TaggingButton button)
        {
            // Writes every attribute and child that ReadButton reads; Panel and the permanent
            // state are not part of the button's form.
            return new XElement("TaggingButton",
                Attribute("category", button.Category),
                Attribute("label", button.Label),
                Attribute("colorTag", button.ColorTag),
                new XAttribute("behavior", button.Behavior),
                SchemaRefAttribute(button.SchemaRef),
                new XAttribute("left", button.Left),
                new XAttribute("top", button.Top),
                new XAttribute("width", button.Width),
                new XAttribute("height", button.Height),
                new XAttribute("preroll", button.PrerollInTicks),
                new XAttribute("duration", button.DurationInTicks),
                new XAttribute("applyColorToEvent", button.IsApplyColorToEvent),
                Entry("Entry", button.LexiconEntry),
                Entry("DynamicEntry", button.DynamicLexiconEntry),
                button.Constraints.Select(Constraint));
        }

        private static XElement Constraint(IConstraint constraint)
        {
            DocumentKeywordConstraint keywordConstraint = constraint as DocumentKeywordConstraint;
            if (keywordConstraint != null)
            {
                return new XElement("DocumentKeywordConstraint",
                    Attribute("column", keywordConstraint.ColumnName),
                    Attribute("category", keywordConstraint.Category));
            }
            DocumentKeywordSchemaRefConstraint schemaConstraint = constraint as DocumentKeywordSchemaRefConstraint;
            if (schemaConstraint != null)
            {
                return new XElement("DocumentKeywordSchemaRefConstraint", SchemaRefAttribute(schemaConstraint.SchemaRef));
            }
            // Any constraint that is neither of the two types above is cast to MatchingConstraint,
            // so only these three kinds can be written; any other IConstraint type throws
            // InvalidCastException here.
            MatchingConstraint matchingConstraint = (MatchingConstraint)constraint;
            return new XElement("MatchingConstraint",
                Attribute("column", matchingConstraint.ColumnName),
                Entry("Entry", matchingConstraint.LexiconEntry));
        }

        /// <summary>
        /// A lexicon entry: one Value element per column, holding a text or a nested entry.
        /// </summary>
        private static XElement Entry(string name, LexiconEntry entry)
        {
            if (entry == null)
            {
                return null;
            }
            // Each pair becomes a Value keyed by column name, holding either a nested Entry
            // written recursively or the text. Example: an entry whose Team value is an entry with
            // Name "B" becomes a Value with key Team, holding an Entry whose Value with key Name
            // has the text B. A null text gives an empty Value, which reads back as an empty
            // string.
            return new XElement(name, entry.Values.Select(pair => new XElement("Value",
                new XAttribute("key", pair.Key),
                pair.Value.Value is LexiconEntry ? (object)Entry("Entry", (LexiconEntry)pair.Value.Value) : pair.Value.Value)));
        }

        private static XAttribute SchemaRefAttribute(SchemaRef schemaRef)
        {
            // The Guid is written in its standard string form, which ReadSchemaRef casts back.
            return schemaRef != null ? new XAttribute("schemaRef", schemaRef.Id) : null;
        }

        private static XAttribute Attribute(string name, string value)
        {
            // Returning null drops the attribute for a null string, so it reads back as null
            // instead of an empty string.
            return value != null ? new XAttribute(name, value) : null;
        }
    }
}
