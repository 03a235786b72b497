using System;
using System.IO;
using System.Xml;

using Renmevik.Library.Base;
using Renmevik.Model.Tagging;

namespace Renmevik.Model.LocalPresenter
{
    /// <summary>
    /// A tagging template with its panel in serialized form. Made for an item, it reads and writes
    /// the item's panel and thumbnail; a clone keeps its own copies, so a job may rewrite them.
    /// </summary>
    public class LocalTaggingTemplate : Library.ITaggingTemplate
    {
        private readonly PITaggingTemplate m_owner;
        private Guid m_guid = Guid.NewGuid();
        private TaggingTemplateKindEnum m_kind = TaggingTemplateKindEnum.Standard;
        private string m_thumbnail;
        private string m_mediaRootDir;
        private string m_serializedForm;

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
            return m_owner != null ? m_owner.TaggingPanelSerialized : m_serializedForm;
        }

        public void CreateFromWebServiceSerializedForm(string serializedForm)
        {
            if (m_owner == null)
            {
                m_serializedForm = serializedForm;
                return;
            }
            TaggingPanel panel = new TaggingPanel();
            using (XmlReader reader = XmlReader.Create(new StringReader(serializedForm)))
            {
                new XMLDeserializer(reader).Read(panel);
            }
            m_owner.TaggingPanel = panel;
        }

        public Library.ITaggingTemplate Clone()
        {
            LocalTaggingTemplate clone = new LocalTaggingTemplate(null);
            clone.m_guid = m_guid;
            clone.m_kind = m_kind;
            clone.m_thumbnail = Thumbnail;
            clone.m_mediaRootDir = MediaRootDir;
            clone.m_serializedForm = GenerateWebServiceSerializedForm();
            return clone;
        }
    }
}
