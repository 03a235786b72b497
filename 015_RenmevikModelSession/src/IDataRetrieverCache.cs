namespace Renmevik.Model.Session
{
    /// <summary>
    /// Provides clearance of cached data.
    /// </summary>
    public interface IDataRetrieverCache
    {
        /// <summary>
        /// Clears all the data instances kept alive.
        /// </summary>
        void ClearCache();
    }
}
