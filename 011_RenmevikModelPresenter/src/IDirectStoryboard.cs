namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// A storyboard that owns its own drawing document.
    /// </summary>
    public interface IDirectStoryboard : IStoryboardBase, IAnnotatableItem
    {
    }
}
