namespace Renmevik.Model.Tagging
{
    /// <summary>
    /// Keeps the entries whose value in a column is the document keyword of a category (e.g. the
    /// players of the team given to the document as "Team A").
    /// </summary>
    public class DocumentKeywordConstraint : IConstraint
    {
        public DocumentKeywordConstraint(string columnName, string category)
        {
            ColumnName = columnName;
            Category = category;
        }

        public string ColumnName { get; private set; }

        public string Category { get; private set; }
    }
}
