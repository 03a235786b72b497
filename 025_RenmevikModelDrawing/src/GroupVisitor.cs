using System;
using System.Linq;

namespace Renmevik.Model.Drawing
{
    /// <summary>
    /// Walks a node and the children of its groups, giving each node reached to the
    /// <see cref="IVisitor{T}"/> the derived class implements for the node's type.
    /// </summary>
    public class GroupVisitor
    {
        public void Visit(INode node)
        {
            foreach (Type visitorType in GetType().GetInterfaces())
            {
                if (visitorType.IsGenericType && visitorType.GetGenericTypeDefinition() == typeof(IVisitor<>)
                    && visitorType.GenericTypeArguments[0].IsInstanceOfType(node))
                {
                    visitorType.GetMethod("Visit").Invoke(this, new object[] { node });
                }
            }
            IGroup group = node as IGroup;
            if (group != null)
            {
                foreach (INode child in group.Children.ToList())
                {
                    Visit(child);
                }
            }
        }
    }
}
