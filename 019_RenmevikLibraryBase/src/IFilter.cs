namespace Renmevik.Library.Base
{
    /// <summary>
    /// A filter of a search context.
    /// </summary>
    public interface IFilter
    {
        /// <summary>
        /// What the filter applies to.
        /// </summary>
        [System.Flags]
        enum FilterSourceFlags
        {
            None = 0,
            Tag = 1,
            ExtraData = 2,
            Document = 4,
            Segment = Tag,
        }

        FilterSourceFlags FilterSource { get; }
    }
}
