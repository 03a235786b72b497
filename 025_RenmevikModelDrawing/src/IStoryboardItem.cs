namespace Renmevik.Model.Drawing
{
    /// <summary>
    /// A clip of a storyboard: a time span holding sector nodes.
    /// </summary>
    public interface IStoryboardItem : IGroup
    {
        long Start { get; }

        long End { get; }

        string Name { get; set; }

        string Description { get; set; }
    }
}
