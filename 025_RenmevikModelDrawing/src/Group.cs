/*
 * Keeps children in one ordered list and raises the matching event after each add, remove or move,
 * passing the node and its index or indices.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Renmevik.Model.Drawing
{
    public class Group : IGroup
    {
        private readonly List<INode> m_children = new List<INode>();

        public event GroupChildAddedHandler ChildAdded;

        public event GroupChildRemovedHandler ChildRemoved;

        public event GroupChildMovedHandler ChildMoved;

        public int ChildCount
        {
            get { return m_children.Count; }
        }

        public ReadOnlyCollection<INode> Children
        {
            // AsReadOnly wraps the live list, so a held Children value shows later changes; copy
            // it before changing the group while iterating over it.
            get { return m_children.AsReadOnly(); }
        }

        public bool ContainsChild(INode node)
        {
            return m_children.Contains(node);
        }

        public void AddChild(INode node)
        {
            // There is no duplicate check: a node added twice appears twice, and RemoveChild and
            // MoveChild then act on its first occurrence.
            m_children.Add(node);
            if (ChildAdded != null)
            {
                ChildAdded(this, node, m_children.Count - 1);
            }
        }

        public void RemoveChild(INode node)
        {
            int index = m_children.IndexOf(node);
            if (index > -1)
            {
                m_children.RemoveAt(index);
                if (ChildRemoved != null)
                {
                    ChildRemoved(this, node, index);
                }
            }
        }

        public void MoveChild(INode node, int newIndex)
        {
            int oldIndex = m_children.IndexOf(node);
            if (oldIndex > -1)
            {
                // newIndex counts positions after the removal, so it ranges from 0 to ChildCount -
                // 1: moving A to 2 in [A, B, C] gives [B, C, A].
                m_children.RemoveAt(oldIndex);
                m_children.Insert(newIndex, node);
                if (ChildMoved != null)
                {
                    ChildMoved(this, node, oldIndex, newIndex);
                }
            }
        }
    }
}
