/*
 * Property bag that implements SectionView for one view of a section, covering track, media and
 * preview paths, sync offset, cue points, a drawing document and a thumbnail, with no logic of its
 * own.
 */
using Renmevik.Common;
using Renmevik.Library.Base;
using Renmevik.Model.Drawing;
using IDocument = Renmevik.Model.Drawing.IDocument;

namespace Renmevik.Model.Presenter
{
    public class SectionViewImp : SectionView
	{
        public int ViewIndex { get; set; }
        public int TrackId { get; set; }
        public MediaProperties MediaProperties { get; set; }
        public string MediaPath { get; set; }
        public string PreviewPath { get; set; }
        public string PDPreviewPath { get; set; }
        public long SyncOffset { get; set; }
        public long CueIn { get; set; }
        public long CueOut { get; set; }
        public bool IsMedialess { get; set; }
        /// <summary>
        /// IDocument here is the drawing model type named by the alias above.
        /// </summary>
        public IDocument DrawingDocument { get; set; }
        public string ThumbnailPath { get; set; }
    }
}
