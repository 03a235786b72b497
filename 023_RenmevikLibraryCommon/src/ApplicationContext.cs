/*
 * Holds, fixed once built, the channel, view mode, content and player context of one location;
 * WebLinkParser builds it from a link and WebLinkBuilder writes it into a link's bookmark.
 */
namespace Renmevik.Library.Common
{
    /// <summary>
    /// Where the application is: channel, view, shown content and player content.
    /// </summary>
    public class ApplicationContext : IApplicationContext
    {
        /// <summary>
        /// Either context may be null; the bookmark then gets collection 0 and no player part.
        /// </summary>
        public ApplicationContext(long channelId, ApplicationMode.ViewModeEnum viewMode, IContentContext contentContext, IPlayerContext playerContext)
        {
            this.ChannelId = channelId;
            this.ViewMode = viewMode;
            this.ContentContext = contentContext;
            this.PlayerContext = playerContext;
        }

        public long ChannelId { get; private set; }

        public ApplicationMode.ViewModeEnum ViewMode { get; private set; }

        public IContentContext ContentContext { get; private set; }

        public IPlayerContext PlayerContext { get; private set; }
    }
}
