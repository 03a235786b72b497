namespace Renmevik.Model.Drawing
{
    /// <summary>
    /// <paramref name="node"/> was added to <paramref name="group"/> at <paramref name="index"/>.
    /// </summary>
    public delegate void GroupChildAddedHandler(IGroup group, INode node, int index);
}
