namespace Renmevik.Model.Tagging
{
    /// <summary>
    /// A tool placed on a page of a panel. Positions and sizes are in half cells of the panel
    /// grid.
    /// </summary>
    public abstract class PanelObject : ITaggingTool
    {
        protected PanelObject()
        {
            Width = 2;
            Height = 2;
        }

        public SchemaRef SchemaRef { get; set; }

        public LexiconEntry LexiconEntry { get; set; }

        public bool IsKeywordSchema
        {
            get { return SchemaRef != null && SchemaRef.Id == SchemaRef.KeywordSchema.Id; }
        }

        public int Left { get; set; }

        public int Top { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        /// <summary>
        /// The panel holding the object, null while it is on none.
        /// </summary>
        public ITaggingPanel Panel { get; internal set; }
    }
}
