using Renmevik.Model.Session;

namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// Tells every listener that the filters of the session changed.
    /// </summary>
    public class FilterManager : IFilterManager
    {
        public event FiltersModifiedHandler FiltersModified;

        public void NotifyFiltersModified()
        {
            if (FiltersModified != null)
            {
                FiltersModified();
            }
        }
    }
}
