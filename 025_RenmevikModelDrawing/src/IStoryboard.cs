namespace Renmevik.Model.Drawing
{
    /// <summary>
    /// The node of a drawing document listing its clips (storyboard items).
    /// </summary>
    public interface IStoryboard : IGroup
    {
    }
}
