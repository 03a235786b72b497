namespace Renmevik.Library.Web
{
    /// <summary>
    /// Settings of the video player of a channel.
    /// </summary>
    public class VideoPlayerSettings
    {
    }
}
