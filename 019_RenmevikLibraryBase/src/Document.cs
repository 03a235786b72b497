using System;
using System.Linq;
using System.Xml.Linq;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// A library document: its identity, its kind and its keywords. The web service exchanges it
    /// in its serialized form, an XML text.
    /// </summary>
    public class Document : IDocument
    {
        /// <summary>
        /// Kind of document.
        /// </summary>
        public enum KindEnum
        {
            Match,
            Playlist,
            Storyboard,
        }

        public Document()
        {
            this.Uuid = Guid.NewGuid();
            this.KeywordList = new KeywordList();
        }

        public Guid Uuid { get; private set; }

        public KindEnum Kind { get; set; }

        /// <summary>
        /// The document keywords.
        /// </summary>
        public KeywordList KeywordList { get; private set; }

        public Document GetBaseDeepCopy()
        {
            Document copy = new Document();
            copy.CreateFromWebServiceSerializedForm(this.GenerateWebServiceSerializedForm());
            return copy;
        }

        /// <summary>
        /// Writes the document as the web service stores it.
        /// </summary>
        public string GenerateWebServiceSerializedForm()
        {
            XElement root = new XElement(g_documentElement,
                new XAttribute(g_uuidAttribute, this.Uuid),
                new XAttribute(g_kindAttribute, this.Kind),
                this.KeywordList.Select(keyword => new XElement(g_keywordElement,
                    keyword.Select(component => new XElement(g_componentElement, component)))));
            return root.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Replaces the content of this document by the one read from <paramref name="serializedDocument"/>.
        /// </summary>
        public void CreateFromWebServiceSerializedForm(string serializedDocument)
        {
            XElement root = XElement.Parse(serializedDocument);
            if (root.Name != g_documentElement)
            {
                throw new FormatException("Not a serialized document: " + root.Name);
            }

            this.Uuid = Guid.Parse((string)root.Attribute(g_uuidAttribute));
            this.Kind = (KindEnum)Enum.Parse(typeof(KindEnum), (string)root.Attribute(g_kindAttribute));
            this.KeywordList.Clear();
            foreach (XElement keyword in root.Elements(g_keywordElement))
            {
                this.KeywordList.Add(new Keyword(keyword.Elements(g_componentElement).Select(component => component.Value)));
            }
        }

        private static readonly XName g_documentElement = "Document";
        private static readonly XName g_uuidAttribute = "Uuid";
        private static readonly XName g_kindAttribute = "Kind";
        private static readonly XName g_keywordElement = "Keyword";
        private static readonly XName g_componentElement = "C";
    }
}
