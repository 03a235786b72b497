using System;
using System.Collections.Generic;
using System.Linq;

namespace Renmevik.Model.Tagging
{
    /// <summary>
    /// Orders the entries of a schema by their default column, then by the other columns; an
    /// entry column is compared through the schema it names.
    /// </summary>
    public class LexiconEntryComparer : IComparer<LexiconEntry>
    {
        private readonly ITaggingPanel m_taggingPanel;
        private readonly Schema m_schema;

        public LexiconEntryComparer(ITaggingPanel taggingPanel, Schema schema)
        {
            m_taggingPanel = taggingPanel;
            m_schema = schema;
        }

        public int Compare(LexiconEntry x, LexiconEntry y)
        {
            return Compare(x, y, m_schema);
        }

        /// <summary>
        /// 0 when the entries hold the same values in every column of <paramref name="schema"/>.
        /// A missing entry or value comes first.
        /// </summary>
        public int Compare(LexiconEntry x, LexiconEntry y, Schema schema)
        {
            if (x == null || y == null)
            {
                return (x == null ? 0 : 1) - (y == null ? 0 : 1);
            }
            if (schema == null)
            {
                return string.Compare(x.Label, y.Label, StringComparison.CurrentCultureIgnoreCase);
            }
            foreach (SchemaColumnDefinition column in schema.Columns.OrderBy(c => c.IsDefault ? 0 : 1))
            {
                LexiconValue xValue, yValue;
                x.Values.TryGetValue(column.Name, out xValue);
                y.Values.TryGetValue(column.Name, out yValue);
                int result;
                if (column.ColumnType != null)
                {
                    result = Compare(xValue != null ? xValue.Value as LexiconEntry : null, yValue != null ? yValue.Value as LexiconEntry : null,
                        m_taggingPanel.GetSchema(column.ColumnType.SchemaRef));
                }
                else
                {
                    result = string.Compare(Text(x, xValue, column), Text(y, yValue, column), StringComparison.CurrentCultureIgnoreCase);
                }
                if (result != 0)
                {
                    return result;
                }
            }
            return 0;
        }

        /// <summary>
        /// The text of a column; an entry keeping its label under another key gives it for the
        /// default column.
        /// </summary>
        private static string Text(LexiconEntry entry, LexiconValue value, SchemaColumnDefinition column)
        {
            if (value != null)
            {
                return value.Value as string;
            }
            return column.IsDefault ? entry.Label : null;
        }
    }
}
