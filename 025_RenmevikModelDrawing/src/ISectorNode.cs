namespace Renmevik.Model.Drawing
{
    /// <summary>
    /// A time span of a clip.
    /// </summary>
    public interface ISectorNode : INode
    {
        long Start { get; }

        long End { get; }
    }
}
