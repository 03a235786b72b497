using Renmevik.Model.Data;
using Renmevik.Model.Drawing;

namespace Renmevik.Model.LibraryExtension
{
    /// <summary>
    /// Connects the nodes of a drawing document to the data sources of a scene.
    /// </summary>
    public class DataStreamDataVisitor : GroupVisitor, IVisitor<INode>
    {
        private IDataSourceManager m_dataSourceManager;

        public DataStreamDataVisitor(IDataSourceManager dataSourceManager)
        {
            m_dataSourceManager = dataSourceManager;
        }

        void IVisitor<INode>.Visit(INode node)
        {
            m_dataSourceManager.BindNode(node);
        }
    }
}
