using System.Collections.Generic;

namespace Renmevik.Model.Drawing
{
    /// <summary>
    /// A node showing a keyword of its item.
    /// </summary>
    public interface IKeywordNode : INode
    {
        IList<string> KeywordParts { get; }

        /// <summary>
        /// The keyword as <see cref="KeywordNode.KeywordStringFromStringList"/> writes it.
        /// </summary>
        string KeywordString { get; }

        TempNodeFlags TempFlags { get; set; }
    }
}
