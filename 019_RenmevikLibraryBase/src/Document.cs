/*
 * Holds a library document's identity, kind, thumbnail, media root, scenes and keywords, and
 * converts it to and from a single-line XML text for the web service.
 * GenerateWebServiceSerializedForm and CreateFromWebServiceSerializedForm mirror each other
 * through the shared XName fields, and GetBaseDeepCopy is built on that round trip. Accept hands
 * the visitor the document first, then each scene in list order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// A library document: its identity, its kind, its keywords and its scenes with their media.
    /// The web service exchanges it in its serialized form, an XML text.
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
            // Each new document gets a fresh Uuid; reading a serialized form replaces it.
            this.Uuid = Guid.NewGuid();
            this.KeywordList = new KeywordList();
            this.SceneList = new List<Scene>();
        }

        public Guid Uuid { get; private set; }

        public KindEnum Kind { get; set; }

        /// <summary>
        /// The document keywords.
        /// </summary>
        public KeywordList KeywordList { get; private set; }

        public string Thumbnail { get; set; }

        /// <summary>
        /// The folder that relative media paths of the document start from.
        /// </summary>
        public string MediaRootDir { get; set; }

        public List<Scene> SceneList { get; private set; }

        /// <summary>
        /// Visits the document, then its scenes with their media and segments.
        /// </summary>
        public void Accept(ILocalVisitor visitor)
        {
            visitor.VisitDocument(this);
            foreach (Scene scene in this.SceneList)
            {
                scene.Accept(visitor);
            }
        }

        public Document GetBaseDeepCopy()
        {
            // The copy goes through the XML form, so it keeps this document's Uuid. It carries
            // only what that form writes: scene thumbnail, media URL and media thumbnail, and
            // segment thumbnails. Any other scene or segment data keeps the values a new Scene or
            // Segment starts with.
            Document copy = new Document();
            copy.CreateFromWebServiceSerializedForm(this.GenerateWebServiceSerializedForm());
            return copy;
        }

        /// <summary>
        /// Writes the document as the web service stores it.
        /// </summary>
        public string GenerateWebServiceSerializedForm()
        {
            // Null strings are written as empty attributes, so after a round trip they come back
            // as "" rather than null. Kind is written by its enum name. Each keyword becomes one
            // element with one C child per component; Player/Smith gives
            // <Keyword><C>Player</C><C>Smith</C></Keyword>.
            XElement root = new XElement(g_documentElement,
                new XAttribute(g_uuidAttribute, this.Uuid),
                new XAttribute(g_kindAttribute, this.Kind),
                new XAttribute(g_thumbnailAttribute, this.Thumbnail ?? ""),
                new XAttribute(g_mediaRootDirAttribute, this.MediaRootDir ?? ""),
                this.SceneList.Select(scene => new XElement(g_sceneElement,
                    new XAttribute(g_thumbnailAttribute, scene.Thumbnail ?? ""),
                    new XAttribute(g_mediaAttribute, scene.Media.LocalURL ?? ""),
                    new XAttribute(g_mediaThumbnailAttribute, scene.Media.Thumbnail ?? ""),
                    scene.SegmentList.Select(segment => new XElement(g_segmentElement, new XAttribute(g_thumbnailAttribute, segment.Thumbnail ?? ""))))),
                this.KeywordList.Select(keyword => new XElement(g_keywordElement,
                    keyword.Select(component => new XElement(g_componentElement, component)))));
            // Without indentation, the whole document is one line of text.
            return root.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Replaces the content of this document by the one read from <paramref name="serializedDocument"/>.
        /// </summary>
        public void CreateFromWebServiceSerializedForm(string serializedDocument)
        {
            XElement root = XElement.Parse(serializedDocument);
            // Only the root name is checked; scenes and keywords are read by element name, so
            // other child elements are ignored.
            if (root.Name != g_documentElement)
            {
                throw new FormatException("Not a serialized document: " + root.Name);
            }

            // A missing Uuid or Kind attribute casts to null and makes the parse throw. Fields are
            // replaced one by one, so a failure on Kind leaves the new Uuid already set.
            this.Uuid = Guid.Parse((string)root.Attribute(g_uuidAttribute));
            this.Kind = (KindEnum)Enum.Parse(typeof(KindEnum), (string)root.Attribute(g_kindAttribute));
            this.Thumbnail = (string)root.Attribute(g_thumbnailAttribute);
            this.MediaRootDir = (string)root.Attribute(g_mediaRootDirAttribute);
            // Existing scenes and keywords are dropped, not merged.
            this.SceneList.Clear();
            foreach (XElement sceneElement in root.Elements(g_sceneElement))
            {
                Scene scene = new Scene();
                scene.Thumbnail = (string)sceneElement.Attribute(g_thumbnailAttribute);
                scene.Media.LocalURL = (string)sceneElement.Attribute(g_mediaAttribute);
                scene.Media.Thumbnail = (string)sceneElement.Attribute(g_mediaThumbnailAttribute);
                scene.SegmentList.AddRange(sceneElement.Elements(g_segmentElement).Select(segment => new Segment { Thumbnail = (string)segment.Attribute(g_thumbnailAttribute) }));
                this.SceneList.Add(scene);
            }
            this.KeywordList.Clear();
            foreach (XElement keyword in root.Elements(g_keywordElement))
            {
                // Component order follows the C elements, which matters because keywords compare
                // component by component.
                this.KeywordList.Add(new Keyword(keyword.Elements(g_componentElement).Select(component => component.Value)));
            }
        }

        /// <summary>
        /// The writer and the reader share these names, so renaming one stops forms written earlier
        /// from being read back.
        /// </summary>
        private static readonly XName g_documentElement = "Document";
        private static readonly XName g_uuidAttribute = "Uuid";
        private static readonly XName g_kindAttribute = "Kind";
        private static readonly XName g_keywordElement = "Keyword";
        private static readonly XName g_componentElement = "C";
        private static readonly XName g_thumbnailAttribute = "Thumbnail";
        private static readonly XName g_mediaRootDirAttribute = "MediaRootDir";
        private static readonly XName g_sceneElement = "Scene";
        private static readonly XName g_segmentElement = "Segment";
        private static readonly XName g_mediaAttribute = "Media";
        private static readonly XName g_mediaThumbnailAttribute = "MediaThumbnail";
    }
}
