namespace Renmevik.Library.Base
{
    /// <summary>
    /// A media file: its video properties, local and preview locations and thumbnail.
    /// </summary>
    public class Media
    {
        public MediaProperties VideoProperties { get; set; }

        public string PreviewPDURL { get; set; }

        public string LocalURL { get; set; }

        public string Thumbnail { get; set; }
    }
}
