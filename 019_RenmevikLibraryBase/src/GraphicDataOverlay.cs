namespace Renmevik.Library.Base
{
    /// <summary>
    /// A graphic shown over the video; its image file.
    /// </summary>
    public class GraphicDataOverlay
    {
        public string ImageResource { get; set; }
    }
}
