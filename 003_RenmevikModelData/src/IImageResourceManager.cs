using System.Collections.Generic;
using Renmevik.Model.Drawing;

namespace Renmevik.Model.Data
{
    /// <summary>
    /// The images stored with a scene, which image nodes of its drawings refer to.
    /// </summary>
    public interface IImageResourceManager
    {
        IDictionary<string, string> ImageResources { get; }

        /// <summary>
        /// Points an image node of a drawing at the stored image it names.
        /// </summary>
        void BindImageNode(IImageNode imageNode);
    }
}
