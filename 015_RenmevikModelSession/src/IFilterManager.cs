namespace Renmevik.Model.Session
{
    /// <summary>
    /// Notifies about filter modifications.
    /// </summary>
    public interface IFilterManager  
    {
        /// <summary>
        /// Notifies the BaseViewModel instance that the filters were modified, allows for locking behaviors amongst filters 
        /// </summary>
        void NotifyFiltersModified();

        /// <summary>
        /// Called whenever keyword management or onetouch views are modified, to decide what filters should be displayed.
        /// </summary>
        event FiltersModifiedHandler FiltersModified;
    }
}
