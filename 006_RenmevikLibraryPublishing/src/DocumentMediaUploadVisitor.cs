/*
 * Each Visit override passes the path fields of one document node to Queue. Queue passes over
 * empty, non-local and already scheduled paths and creates a job for the rest with CreateJobFor.
 * Media nodes queue both the local file and the thumbnail.
 */
using System;
using Renmevik.Library.Base;
using Renmevik.Model.Session;
using Renmevik.Publishing.BackgroundTransferService;

namespace Renmevik.Library.Publishing
{
    /// <summary>
    /// Queues one upload job in the session for each local media file the document refers to;
    /// a file referred to twice goes up once, and remote media stay where they are.
    /// </summary>
    public class DocumentMediaUploadVisitor : MediaUploadVisitorBase
    {
        public DocumentMediaUploadVisitor(IBackgroundTransferManager transferManager, IMediaManager mediaManager, Guid sessionId)
            : base(transferManager, mediaManager, sessionId)
        {
        }

        public override void VisitAudioComment(AudioComment comment) { Queue(comment.MediaPath); }
        public override void VisitDocument(Document document) { Queue(document.Thumbnail); }
        public override void VisitDrawing(Drawing drawing) { Queue(drawing.ImagePath); }
        public override void VisitFileDescriptionItem(FileDescriptionItem fileDescItem) { Queue(fileDescItem.FilePath); }
        public override void VisitScene(Scene scene) { Queue(scene.Thumbnail); }
        public override void VisitSegment(Segment segment) { Queue(segment.Thumbnail); }
        public override void VisitDeviceTrackProperty(DeviceTrackProperty dtp) { Queue(dtp.DataSource); }
        public override void VisitGraphicDataOverlay(GraphicDataOverlay go) { Queue(go.ImageResource); }

        public override void VisitMedia(Media media)
        {
            // The file and its thumbnail are checked separately, so either one can be queued
            // without the other.
            Queue(media.LocalURL);
            Queue(media.Thumbnail);
        }

        private void Queue(string path)
        {
            // The null-or-empty test comes first, so IsPathLocal and IsJobScheduledFor only ever
            // see a real path.
            if (String.IsNullOrEmpty(path) || !IsPathLocal(path) || IsJobScheduledFor(path))
            {
                return;
            }

            IBackgroundTransferJob job = CreateJobFor(path);
            // The job is labelled with the path it uploads.
            job.Description = path;
        }
    }
}
