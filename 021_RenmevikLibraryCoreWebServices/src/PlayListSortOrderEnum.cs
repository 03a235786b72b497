using System.Runtime.Serialization;

namespace Renmevik.LibraryCore.WebServices
{
    /// <summary>
    /// Sort order of a playlist search.
    /// </summary>
    [DataContract]
    public enum PlayListSortOrderEnum
    {
    }
}
