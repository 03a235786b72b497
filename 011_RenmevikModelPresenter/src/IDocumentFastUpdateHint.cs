namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// Tells UpdateDB which part of a document changed (the match, a scene, a segment added, deleted
    /// or modified), so that only that part is written. Hints come from IDocumentFastUpdateHintFactory.
    /// </summary>
    public interface IDocumentFastUpdateHint
    {
    }
}
