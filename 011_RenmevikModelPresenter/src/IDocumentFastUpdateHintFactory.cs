namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// Creates hints describing what changed in a document, for fast updates
    /// </summary>
    public interface IDocumentFastUpdateHintFactory
    {
        /// <summary>
        /// Each hint names the changed part of a match so that an update can send only that part.
        /// </summary>
        IDocumentFastUpdateHint CreateMatchModifiedHint();
        IDocumentFastUpdateHint CreateSceneModifiedHint(IPresenterItemScene scene);
        /// <summary>
        /// Added, deleted and modified segments each get their own hint kind.
        /// </summary>
        IDocumentFastUpdateHint CreateSegmentAddedHint(IPresenterItemSegment segment);
        IDocumentFastUpdateHint CreateSegmentDeletedHint(IPresenterItemSegment segment);
        IDocumentFastUpdateHint CreateSegmentModifiedHint(IPresenterItemSegment segment);
    }
}
