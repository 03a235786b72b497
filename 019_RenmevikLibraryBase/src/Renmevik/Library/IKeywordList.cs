namespace Renmevik.Library
{
    /// <summary>
    /// A keyword: its components from the category down to the value.
    /// </summary>
    public interface IKeywordList
    {
        /// <summary>
        /// The first component (the category), or null.
        /// </summary>
        string First { get; }

        /// <summary>
        /// The second component, or null.
        /// </summary>
        string Second { get; }

        void Add(string component);

        /// <summary>
        /// Replaces the components of <paramref name="target"/> by copies of these.
        /// </summary>
        void DeepCopyTo(IKeywordList target);
    }
}
