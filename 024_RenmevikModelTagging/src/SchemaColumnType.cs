namespace Renmevik.Model.Tagging
{
    /// <summary>
    /// Type of a schema column whose values are entries of another schema (e.g. the team of a
    /// player).
    /// </summary>
    public class SchemaColumnType
    {
        public SchemaColumnType(SchemaRef schemaRef)
        {
            SchemaRef = schemaRef;
        }

        public SchemaRef SchemaRef { get; private set; }
    }
}
