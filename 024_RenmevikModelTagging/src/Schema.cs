using System.Collections.Generic;

namespace Renmevik.Model.Tagging
{
    /// <summary>
    /// The columns of the lexicon entries of one kind (keyword, team, player).
    /// </summary>
    public class Schema
    {
        private readonly List<SchemaColumnDefinition> m_columns = new List<SchemaColumnDefinition>();

        public string Name { get; set; }

        public SchemaRef SchemaRef { get; set; }

        public IEnumerable<SchemaColumnDefinition> Columns
        {
            get { return m_columns; }
        }

        /// <summary>
        /// Adds a text column.
        /// </summary>
        public void AddColumnDefinition(string name, bool isDefault, bool isMandatory)
        {
            AddColumnDefinition(new SchemaColumnDefinition(name, null, isDefault, isMandatory, false));
        }

        public void AddColumnDefinition(SchemaColumnDefinition column)
        {
            m_columns.Add(column);
        }

        /// <summary>
        /// The column of this name, or null.
        /// </summary>
        public SchemaColumnDefinition ColFromName(string name)
        {
            return m_columns.Find(column => column.Name == name);
        }

        /// <summary>
        /// Finds the column whose values are entries of the schema <paramref name="schemaRef"/>.
        /// </summary>
        public bool TryGetColumnNameFromSchemaRef(SchemaRef schemaRef, out string columnName)
        {
            foreach (SchemaColumnDefinition column in m_columns)
            {
                if (column.ColumnType != null && column.ColumnType.SchemaRef.Id == schemaRef.Id)
                {
                    columnName = column.Name;
                    return true;
                }
            }
            columnName = null;
            return false;
        }
    }
}
