namespace Renmevik.Model.Drawing
{
    /// <summary>
    /// <paramref name="node"/> has moved from <paramref name="oldIndex"/> to <paramref name="newIndex"/> in <paramref name="group"/>.
    /// </summary>
    public delegate void GroupChildMovedHandler(IGroup group, INode node, int oldIndex, int newIndex);
}
