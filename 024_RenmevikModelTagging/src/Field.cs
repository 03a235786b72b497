namespace Renmevik.Model.Tagging
{
    /// <summary>
    /// A document keyword of the game sheet: its category, and the value a new document gets.
    /// </summary>
    public class Field : ITaggingTool
    {
        public string Category { get; set; }

        public string Label { get; set; }

        public SchemaRef SchemaRef { get; set; }

        public LexiconEntry LexiconEntry { get; set; }

        public bool IsKeywordSchema
        {
            get { return SchemaRef != null && SchemaRef.Id == SchemaRef.KeywordSchema.Id; }
        }
    }
}
