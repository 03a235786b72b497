namespace Renmevik.Model.Tagging
{
    /// <summary>
    /// Keeps the entries whose value in the column of a schema is one of the document keywords of
    /// that schema (e.g. the players of either team playing).
    /// </summary>
    public class DocumentKeywordSchemaRefConstraint : IConstraint
    {
        public DocumentKeywordSchemaRefConstraint(SchemaRef schemaRef)
        {
            SchemaRef = schemaRef;
        }

        public SchemaRef SchemaRef { get; private set; }
    }
}
