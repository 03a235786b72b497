using System.Collections.Generic;
using Renmevik.Model.Drawing;

namespace Renmevik.Model.Data
{
    /// <summary>
    /// The data sources (sensor or statistic streams) recorded with a scene, which drawing nodes can show.
    /// </summary>
    public interface IDataSourceManager
    {
        IList<object> DataSourceInfos { get; }

        /// <summary>
        /// Connects a drawing node to the data stream it shows.
        /// </summary>
        void BindNode(INode node);
    }
}
