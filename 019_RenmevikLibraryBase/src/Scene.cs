using System.Collections.Generic;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// A scene of a document: its thumbnail, its video and its segments.
    /// </summary>
    public class Scene
    {
        public Scene()
        {
            this.Media = new Media();
            this.SegmentList = new List<Segment>();
        }

        public string Thumbnail { get; set; }

        public Media Media { get; set; }

        public List<Segment> SegmentList { get; private set; }

        /// <summary>
        /// Visits the scene, then its media and its segments.
        /// </summary>
        public void Accept(ILocalVisitor visitor)
        {
            visitor.VisitScene(this);
            visitor.VisitMedia(this.Media);
            foreach (Segment segment in this.SegmentList)
            {
                visitor.VisitSegment(segment);
            }
        }
    }
}
