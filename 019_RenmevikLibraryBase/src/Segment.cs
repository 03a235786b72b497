namespace Renmevik.Library.Base
{
    /// <summary>
    /// A tagged event of a scene.
    /// </summary>
    public class Segment
    {
        public string Thumbnail { get; set; }
    }
}
