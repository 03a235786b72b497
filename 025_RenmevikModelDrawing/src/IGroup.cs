using System.Collections.ObjectModel;

namespace Renmevik.Model.Drawing
{
    /// <summary>
    /// A node holding an ordered list of child nodes. The events are raised once the change is
    /// made.
    /// </summary>
    public interface IGroup : INode
    {
        int ChildCount { get; }

        ReadOnlyCollection<INode> Children { get; }

        bool ContainsChild(INode node);

        void AddChild(INode node);

        event GroupChildAddedHandler ChildAdded;

        event GroupChildRemovedHandler ChildRemoved;

        event GroupChildMovedHandler ChildMoved;
    }
}
