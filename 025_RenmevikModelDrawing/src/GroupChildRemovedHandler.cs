namespace Renmevik.Model.Drawing
{
    /// <summary>
    /// <paramref name="node"/>, which was at <paramref name="index"/>, has left <paramref name="group"/>.
    /// </summary>
    public delegate void GroupChildRemovedHandler(IGroup group, INode node, int index);
}
