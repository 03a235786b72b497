namespace Renmevik.Model.Tagging
{
    /// <summary>
    /// Keeps the entries whose value in a column equals a given entry (e.g. the players of one
    /// team).
    /// </summary>
    public class MatchingConstraint : IConstraint
    {
        public MatchingConstraint(string columnName, LexiconEntry lexiconEntry)
        {
            ColumnName = columnName;
            LexiconEntry = lexiconEntry;
        }

        public string ColumnName { get; private set; }

        public LexiconEntry LexiconEntry { get; private set; }
    }
}
