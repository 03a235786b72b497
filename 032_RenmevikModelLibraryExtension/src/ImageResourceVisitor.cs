using Renmevik.Model.Data;
using Renmevik.Model.Drawing;

namespace Renmevik.Model.LibraryExtension
{
    /// <summary>
    /// Binds the image nodes of a drawing document to the images of a scene.
    /// </summary>
    public class ImageResourceVisitor : GroupVisitor, IVisitor<IImageNode>
    {
        private IImageResourceManager m_imageResourceManager;

        public ImageResourceVisitor(IImageResourceManager imageResourceManager)
        {
            m_imageResourceManager = imageResourceManager;
        }

        public void Visit(IImageNode node)
        {
            m_imageResourceManager.BindImageNode(node);
        }
    }
}
