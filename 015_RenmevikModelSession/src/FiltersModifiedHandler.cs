namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the modification of the filters.
    /// </summary>
    public delegate void FiltersModifiedHandler();
}
