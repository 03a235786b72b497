namespace Renmevik.Library.Base
{
    /// <summary>
    /// A filter of a search context.
    /// </summary>
    public interface IFilter
    {
    }
}
