namespace Renmevik.Library.Base
{
    /// <summary>
    /// A drawing laid over a video frame; its image file.
    /// </summary>
    public class Drawing
    {
        public string ImagePath { get; set; }
    }
}
