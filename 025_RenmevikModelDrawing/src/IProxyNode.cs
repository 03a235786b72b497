namespace Renmevik.Model.Drawing
{
    /// <summary>
    /// A node standing in one document for a node of another.
    /// </summary>
    public interface IProxyNode : INode
    {
        INode Target { get; }
    }
}
