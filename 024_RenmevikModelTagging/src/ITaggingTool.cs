namespace Renmevik.Model.Tagging
{
    /// <summary>
    /// Something of a panel that gives keywords of a schema: a button or a document field.
    /// </summary>
    public interface ITaggingTool
    {
        SchemaRef SchemaRef { get; set; }

        /// <summary>
        /// The value the tool gives, or null.
        /// </summary>
        LexiconEntry LexiconEntry { get; set; }

        /// <summary>
        /// True when the tool gives plain keywords (the keyword schema).
        /// </summary>
        bool IsKeywordSchema { get; }
    }
}
