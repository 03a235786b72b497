using Renmevik.Library;

namespace Renmevik.Model.Tagging
{
    /// <summary>
    /// Creates the tagging elements of library documents.
    /// </summary>
    public class TaggingPanelWrapperFactory : ITaggingFactory
    {
        /// <summary>
        /// A <see cref="TaggingPanelWrapper"/> holding a new, empty panel.
        /// </summary>
        public object CreateTaggingPanel()
        {
            return new TaggingPanelWrapper { TaggingPanel = new TaggingPanel() };
        }
    }
}
