/*
 * Rebuilds a tagging panel from the element tree XMLSerializer writes: panel attributes first,
 * then the game sheet, schemas, button templates, lexicons and finally the pages of buttons. Each
 * helper mirrors one helper of the serializer. Absent optional parts come back as null: a missing
 * Entry gives a null entry, a missing schemaRef a null reference, and a missing text attribute a
 * null string. Required number and flag attributes are read with explicit casts, so a document
 * lacking one throws instead of loading with defaults.
 */
using System;
using System.Xml;
using System.Xml.Linq;

namespace Renmevik.Model.Tagging
{
    /// <summary>
    /// Reads a tagging panel written by <see cref="XMLSerializer"/>.
    /// </summary>
    public class XMLDeserializer
    {
        private readonly XmlReader m_reader;

        public XMLDeserializer(XmlReader reader)
        {
            m_reader = reader;
        }

        /// <summary>
        /// Fills <paramref name="panel"/>, a new panel, with the panel read.
        /// </summary>
        public void Read(TaggingPanel panel)
        {
            // XElement.Load reads the whole element at the reader's position into memory before
            // any property of the panel is set.
            FromXml(XElement.Load(m_reader), panel);
        }

        internal static void FromXml(XElement root, TaggingPanel panel)
        {
            // Casting a missing attribute to int or bool throws ArgumentNullException, while a
            // string cast gives null. The serializer always writes these five attributes.
            panel.PanelWidth = (int)root.Attribute("width");
            panel.PanelHeight = (int)root.Attribute("height");
            panel.Locked = (bool)root.Attribute("locked");
            panel.Protected = (bool)root.Attribute("protected");
            panel.ShowSecondPanel = (bool)root.Attribute("showSecondPanel");

            // The serializer always writes GameSheet; without it, the next line throws
            // NullReferenceException.
            XElement gameSheet = root.Element("GameSheet");
            panel.GameSheet.SceneDefaultName = (string)gameSheet.Attribute("sceneDefaultName");
            foreach (XElement field in gameSheet.Elements("Field"))
            {
                panel.GameSheet.AddField(new Field
                {
                    Category = (string)field.Attribute("category"),
                    Label = (string)field.Attribute("label"),
                    SchemaRef = ReadSchemaRef(field),
                    LexiconEntry = ReadEntry(field.Element("Entry"))
                });
            }

            foreach (XElement element in root.Elements("Schema"))
            {
                Schema schema = new Schema { Name = (string)element.Attribute("name"), SchemaRef = ReadSchemaRef(element) };
                foreach (XElement column in element.Elements("Column"))
                {
                    // A column with a schemaRef attribute holds entries of that schema. Without
                    // one, it becomes a text column with a null column type.
                    SchemaRef columnSchemaRef = ReadSchemaRef(column);
                    schema.AddColumnDefinition(new SchemaColumnDefinition((string)column.Attribute("name"),
                        columnSchemaRef != null ? new SchemaColumnType(columnSchemaRef) : null,
                        (bool)column.Attribute("default"), (bool)column.Attribute("mandatory"), (bool)column.Attribute("multiValued")));
                }
                panel.AddSchema(schema);
            }

            foreach (XElement element in root.Elements("ButtonTemplate"))
            {
                panel.AddButtonTemplate(new ButtonTemplate(ReadSchemaRef(element))
                {
                    Category = (string)element.Attribute("category"),
                    ColorTag = (string)element.Attribute("colorTag"),
                    Behavior = ReadBehavior(element)
                });
            }

            foreach (XElement element in root.Elements("Lexicon"))
            {
                Lexicon lexicon = new Lexicon(ReadSchemaRef(element), (bool)element.Attribute("readOnly"));
                foreach (XElement entry in element.Elements("Entry"))
                {
                    lexicon.AddLexiconEntry(ReadEntry(entry));
                }
                panel.AddLexicon(lexicon);
            }

            // Pages are numbered in document order. The serializer writes every page even when it
            // is empty, so the second Page stays at index 1. A third Page would exceed
            // TaggingPanel's two pages and make AddTool throw.
            int panelIndex = 0;
            foreach (XElement page in root.Elements("Page"))
            {
                foreach (XElement element in page.Elements("TaggingButton"))
                {
                    panel.AddTool(panelIndex, ReadButton(element));
                }
                panelIndex++;
            }
        }

        private static TaggingButton ReadButton(XElement element)
        {
            // Every value the constructor set is overwritten here, including its five-second
            // preroll and duration, and a missing number attribute throws.
            TaggingButton button = new TaggingButton
            {
                Category = (string)element.Attribute("category"),
                Label = (string)element.Attribute("label"),
                ColorTag = (string)element.Attribute("colorTag"),
                Behavior = ReadBehavior(element),
                SchemaRef = ReadSchemaRef(element),
                Left = (int)element.Attribute("left"),
                Top = (int)element.Attribute("top"),
                Width = (int)element.Attribute("width"),
                Height = (int)element.Attribute("height"),
                PrerollInTicks = (long)element.Attribute("preroll"),
                DurationInTicks = (long)element.Attribute("duration"),
                IsApplyColorToEvent = (bool)element.Attribute("applyColorToEvent"),
                LexiconEntry = ReadEntry(element.Element("Entry")),
                DynamicLexiconEntry = ReadEntry(element.Element("DynamicEntry"))
            };
            // Every child element is visited, including Entry and DynamicEntry. Names that match
            // no case are skipped, so unknown constraint elements are dropped without error.
            foreach (XElement constraint in element.Elements())
            {
                switch (constraint.Name.LocalName)
                {
                    case "DocumentKeywordConstraint":
                        button.AddConstraint(new DocumentKeywordConstraint((string)constraint.Attribute("column"), (string)constraint.Attribute("category")));
                        break;
                    case "DocumentKeywordSchemaRefConstraint":
                        button.AddConstraint(new DocumentKeywordSchemaRefConstraint(ReadSchemaRef(constraint)));
                        break;
                    case "MatchingConstraint":
                        button.AddConstraint(new MatchingConstraint((string)constraint.Attribute("column"), ReadEntry(constraint.Element("Entry"))));
                        break;
                }
            }
            return button;
        }

        private static LexiconEntry ReadEntry(XElement element)
        {
            if (element == null)
            {
                return null;
            }
            // Each Value holds either a nested Entry, read recursively into a LexiconValue holding
            // an entry, or text. A Value with neither gives an empty string.
            LexiconEntry entry = new LexiconEntry();
            foreach (XElement value in element.Elements("Value"))
            {
                XElement nested = value.Element("Entry");
                entry.AddValue((string)value.Attribute("key"), nested != null ? new LexiconValue(ReadEntry(nested)) : new LexiconValue(value.Value));
            }
            return entry;
        }

        private static ButtonTemplateBehavior ReadBehavior(XElement element)
        {
            // Parses the enum name the serializer writes; a missing or unknown behavior attribute
            // makes Enum.Parse throw.
            return (ButtonTemplateBehavior)Enum.Parse(typeof(ButtonTemplateBehavior), (string)element.Attribute("behavior"));
        }

        private static SchemaRef ReadSchemaRef(XElement element)
        {
            XAttribute attribute = element.Attribute("schemaRef");
            // FromId returns the built-in instance for a known id, so keyword, team and player
            // references read back are the same objects as the built-in ones.
            return attribute != null ? SchemaRef.FromId((Guid)attribute) : null;
        }
    }
}
