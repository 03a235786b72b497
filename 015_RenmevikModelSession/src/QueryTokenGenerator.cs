namespace Renmevik.Model.Session
{
    /// <summary>
    /// Makes query tokens.
    /// </summary>
    public static class QueryTokenGenerator
    {
        /// <summary>
        /// A token distinct from every other one.
        /// </summary>
        public static QueryToken GenerateNewQueryToken()
        {
            return new QueryToken();
        }
    }
}
