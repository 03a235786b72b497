namespace Renmevik.Library.Common
{
    /// <summary>
    /// Where the application is: channel, view, shown content and player content. A web link can carry it.
    /// </summary>
    public interface IApplicationContext
    {
        long ChannelId { get; }

        ApplicationMode.ViewModeEnum ViewMode { get; }

        IContentContext ContentContext { get; }

        IPlayerContext PlayerContext { get; }
    }
}
