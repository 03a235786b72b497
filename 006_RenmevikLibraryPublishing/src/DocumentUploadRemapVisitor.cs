using System;
using Renmevik.Library.Base;
using Renmevik.Model.Session;
using Renmevik.Publishing.BackgroundTransferService;

namespace Renmevik.Library.Publishing
{
    /// <summary>
    /// Points the document's local media at the files uploaded by the session's jobs, relative to
    /// the storage folder the session was given.
    /// </summary>
    public class DocumentUploadRemapVisitor : UploadRemapVisitorBase
    {
        public DocumentUploadRemapVisitor(IBackgroundTransferManager transferManager, IMediaManager mediaManager, Guid sessionId)
            : base(transferManager, mediaManager, sessionId)
        {
        }

        public override void VisitAudioComment(AudioComment comment) { comment.MediaPath = RemapPath(comment.MediaPath); }
        public override void VisitDrawing(Drawing drawing) { drawing.ImagePath = RemapPath(drawing.ImagePath); }
        public override void VisitFileDescriptionItem(FileDescriptionItem fileDescItem) { fileDescItem.FilePath = RemapPath(fileDescItem.FilePath); }
        public override void VisitScene(Scene scene) { scene.Thumbnail = RemapPath(scene.Thumbnail); }
        public override void VisitSegment(Segment segment) { segment.Thumbnail = RemapPath(segment.Thumbnail); }
        public override void VisitDeviceTrackProperty(DeviceTrackProperty dtp) { dtp.DataSource = RemapPath(dtp.DataSource); }
        public override void VisitGraphicDataOverlay(GraphicDataOverlay go) { go.ImageResource = RemapPath(go.ImageResource); }

        public override void VisitDocument(Document document)
        {
            document.Thumbnail = RemapPath(document.Thumbnail);
            document.MediaRootDir = RemapRootDir();
        }

        public override void VisitMedia(Media media)
        {
            media.LocalURL = RemapPath(media.LocalURL);
            media.Thumbnail = RemapPath(media.Thumbnail);
        }

        /// <summary>
        /// The uploaded target of a local path, or the path itself when no job sent it.
        /// </summary>
        private string RemapPath(string path)
        {
            string target;
            Remap(path, out target);
            return target;
        }
    }
}
