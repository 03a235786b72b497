using System.Xml;

namespace Renmevik.Model.Tagging
{
    /// <summary>
    /// The tagging panel of a library document, in the form the document saves.
    /// </summary>
    public class TaggingPanelWrapper
    {
        public ITaggingPanel TaggingPanel { get; set; }

        public void WriteXml(XmlWriter writer)
        {
            new XMLSerializer(writer).Write(TaggingPanel);
        }
    }
}
