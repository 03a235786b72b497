namespace Renmevik.Model.Tagging
{
    /// <summary>
    /// One column of a schema. A column without a column type holds text values (a local list);
    /// a column with one holds entries of the schema it names.
    /// </summary>
    public class SchemaColumnDefinition
    {
        public SchemaColumnDefinition(string name, SchemaColumnType columnType, bool isDefault, bool isMandatory, bool isMultiValued)
        {
            Name = name;
            ColumnType = columnType;
            IsDefault = isDefault;
            IsMandatory = isMandatory;
            IsMultiValued = isMultiValued;
        }

        public string Name { get; private set; }

        public SchemaColumnType ColumnType { get; private set; }

        /// <summary>
        /// The column that gives an entry its label (the keyword value).
        /// </summary>
        public bool IsDefault { get; private set; }

        /// <summary>
        /// An entry can't be saved without a value in this column.
        /// </summary>
        public bool IsMandatory { get; private set; }

        public bool IsMultiValued { get; private set; }
    }
}
