using System.Runtime.Serialization;

namespace Renmevik.LibraryCore.WebServices
{
    /// <summary>
    /// Which playlists a playlist search looks in.
    /// </summary>
    [DataContract]
    public enum SearchPlayListFlagEnum
    {
    }
}
