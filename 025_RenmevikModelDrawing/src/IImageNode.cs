namespace Renmevik.Model.Drawing
{
    /// <summary>
    /// A node drawing an image.
    /// </summary>
    public interface IImageNode : INode
    {
    }
}
