namespace Renmevik.Model.Drawing
{
    /// <summary>
    /// A node of a drawing document.
    /// </summary>
    public interface INode
    {
    }
}
