using Renmevik.Model.Data;

namespace Renmevik.Model.Drawing
{
    /// <summary>
    /// A node showing the description of its item.
    /// </summary>
    public interface IDescriptionNode : INode
    {
        IData<string> Text { get; set; }
    }
}
