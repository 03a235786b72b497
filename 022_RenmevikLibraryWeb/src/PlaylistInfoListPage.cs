using Renmevik.Library.Base;

namespace Renmevik.Library.Web
{
    /// <summary>
    /// One page of a playlist search, with the total count of matches.
    /// </summary>
    public class PlaylistInfoListPage
    {
        public PlayListBasicInfo[] PlaylistInfoList { get; set; }

        public int TotalCount { get; set; }
    }
}
