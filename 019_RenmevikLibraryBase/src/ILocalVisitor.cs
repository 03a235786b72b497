namespace Renmevik.Library.Base
{
    /// <summary>
    /// Visits the elements of a document that refer to local media.
    /// </summary>
    public interface ILocalVisitor
    {
        void VisitAudioComment(AudioComment comment);
        void VisitDocument(Document document);
        void VisitDrawing(Drawing drawing);
        void VisitFileDescriptionItem(FileDescriptionItem fileDescItem);
        void VisitMedia(Media media);
        void VisitScene(Scene scene);
        void VisitSegment(Segment segment);
        void VisitDeviceTrackProperty(DeviceTrackProperty dtp);
        void VisitGraphicDataOverlay(GraphicDataOverlay go);
    }
}
