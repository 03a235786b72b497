namespace Renmevik.Library.Base
{
    /// <summary>
    /// A media file as used by a device track.
    /// </summary>
    public class TrimmedMedia
    {
        public Media Media { get; set; }
    }
}
