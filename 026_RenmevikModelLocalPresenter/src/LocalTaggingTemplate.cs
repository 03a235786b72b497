using System;
using System.Xml.Linq;

using Renmevik.Library.Base;
using Renmevik.Model.Tagging;

namespace Renmevik.Model.LocalPresenter
{
    /// <summary>
    /// A tagging template with its panel in serialized form. Made for an item, it reads and writes
    /// the item's panel and thumbnail; a clone keeps its own copies, so a job may rewrite them.
    /// Its web form is one element with the template's details, holding its panel.
    /// </summary>
    public class LocalTaggingTemplate : Library.ITaggingTemplate
    {
        private readonly PITaggingTemplate m_owner;
        private Guid m_guid = Guid.NewGuid();
        private TaggingTemplateKindEnum m_kind = TaggingTemplateKindEnum.Standard;
        private string m_thumbnail;
        private string m_mediaRootDir;
        private string m_name;
        private string m_panelSerialized;

        public LocalTaggingTemplate(PITaggingTemplate owner)
        {
            m_owner = owner;
        }

        public Guid Guid
        {
            get { return m_guid; }
        }

        public TaggingTemplateKindEnum Kind
        {
            get { return m_kind; }
            set { m_kind = value; }
        }

        public string Thumbnail
        {
            get { return m_owner != null ? m_owner.Thumbnail : m_thumbnail; }
            set
            {
                if (m_owner != null)
                    m_owner.Thumbnail = value;
                else
                    m_thumbnail = value;
            }
        }

        /// <summary>
        /// The item's directory until another is set.
        /// </summary>
        public string MediaRootDir
        {
            get { return m_mediaRootDir ?? (m_owner != null ? m_owner.MediaRootDir : null); }
            set { m_mediaRootDir = value; }
        }

        public string GenerateWebServiceSerializedForm()
        {
            string panel = PanelSerialized;
            return new XElement(g_templateElement,
                new XAttribute("Name", Name ?? ""),
                new XAttribute("Kind", m_kind),
                new XAttribute("Thumbnail", Thumbnail ?? ""),
                new XAttribute("MediaRootDir", MediaRootDir ?? ""),
                panel != null ? XElement.Parse(panel) : null).ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Reads the panel out of a template's web form, or a panel given alone.
        /// </summary>
        public void CreateFromWebServiceSerializedForm(string serializedForm)
        {
            XElement root = XElement.Parse(serializedForm);
            XElement panelElement = root.Name == g_templateElement ? root.Element(g_panelElement) : root;
            if (m_owner == null)
            {
                m_panelSerialized = panelElement.ToString(SaveOptions.DisableFormatting);
                return;
            }
            TaggingPanel panel = new TaggingPanel();
            new XMLDeserializer(panelElement.CreateReader()).Read(panel);
            m_owner.TaggingPanel = panel;
        }

        private string Name
        {
            get { return m_owner != null ? m_owner.Name : m_name; }
        }

        private string PanelSerialized
        {
            get { return m_owner != null ? m_owner.TaggingPanelSerialized : m_panelSerialized; }
        }

        public Library.ITaggingTemplate Clone()
        {
            LocalTaggingTemplate clone = new LocalTaggingTemplate(null);
            clone.m_guid = m_guid;
            clone.m_kind = m_kind;
            clone.m_thumbnail = Thumbnail;
            clone.m_mediaRootDir = MediaRootDir;
            clone.m_name = Name;
            clone.m_panelSerialized = PanelSerialized;
            return clone;
        }

        private static readonly XName g_templateElement = "TaggingTemplate";
        private static readonly XName g_panelElement = "TaggingPanel";
    }
}
