/*
 * Keeps a tagging template on the device as two files in its store directory: an XML element of
 * details and a serialized tagging panel. A template built with id 0 is Temporary, and media made
 * for it goes into a uniquely named temporary directory. AssignId later gives it its id, moves
 * those files into the id's directory and marks it Complete. LoadTaggingTemplate reads both files
 * and sets the state to Ready, UnloadTaggingTemplate drops the panel, and UpdateDB writes the
 * files back. When the context has a session manager, loading instead asks the web service
 * asynchronously and hands the reply to the LocalTaggingTemplate wrapper.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;

using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;

namespace Renmevik.Model.LocalPresenter
{
    /// <summary>
    /// A tagging template kept on the device: its details in Template.xml and its panel in
    /// Panel.xml, in the template's directory of the local store. In the web context, a template of
    /// a channel on the platform.
    /// </summary>
    public class PITaggingTemplate : PresenterCommon.PITaggingTemplate
    {
        private LocalStore m_store;
        private long m_id;
        private string m_name;
        private string m_description;
        private string m_thumbnail;
        private string m_language;
        private DateTime m_createdDate;
        private DateTime m_modifiedDate;
        private KeywordList m_keywordList = new KeywordList();
        /// <summary>
        /// Null until loaded or assigned; IsRetrieved, TaggingPanelSerialized and whether UpdateDB
        /// writes the panel file all depend on it.
        /// </summary>
        private ITaggingPanel m_taggingPanel;
        /// <summary>
        /// Temporary for id 0 and Incomplete for an existing id at construction, Complete after
        /// AssignId, Ready after a local load, and Incomplete again after unloading.
        /// </summary>
        private PresenterItemStateEnum m_state;
        private LocalTaggingTemplate m_taggingTemplate;
        /// <summary>
        /// Created lazily by FilesDirectory while the id is 0, and cleared by AssignId.
        /// </summary>
        private string m_temporaryDirectory;

        public PITaggingTemplate(IPresenterContext presenterContext, LocalStore store, DCPReference contentReference)
        {
            m_presenterContext = presenterContext;
            m_store = store;
            m_contentReference = contentReference;
            // A template's id is carried in the match id slot of the content reference; AssignId
            // builds the new reference the same way.
            m_id = contentReference.MatchId;
            m_createdDate = DateTime.Now;
            m_modifiedDate = m_createdDate;
            m_state = m_id == 0 ? PresenterItemStateEnum.Temporary : PresenterItemStateEnum.Incomplete;
        }

        internal void AssignId(long id)
        {
            // The temporary path is captured before m_id changes, so that FilesDirectory then
            // resolves to the id's directory as the target of the moves.
            string temporaryDirectory = m_temporaryDirectory;
            m_id = id;
            m_temporaryDirectory = null;
            // The files made before the template had its id go with it.
            if (temporaryDirectory != null && Directory.Exists(temporaryDirectory))
            {
                foreach (string file in Directory.GetFiles(temporaryDirectory))
                {
                    // Overwriting is on, so a file of the same name already in the id's directory
                    // is replaced.
                    File.Move(file, Path.Combine(FilesDirectory, Path.GetFileName(file)), true);
                }
                Directory.Delete(temporaryDirectory, true);
                // Only a thumbnail that lies inside the temporary directory is repointed, keeping
                // its file name; no Thumbnail notification is raised.
                if (m_thumbnail != null && m_thumbnail.StartsWith(temporaryDirectory))
                {
                    m_thumbnail = Path.Combine(FilesDirectory, Path.GetFileName(m_thumbnail));
                }
            }
            // The pool is kept, the middle part is zero and the id goes in the third position,
            // which the constructor reads back as MatchId.
            m_contentReference = new DCPReference(m_contentReference.PoolId, 0, id);
            // The state becomes Complete whatever it was before, Ready included; only Id is
            // notified.
            m_state = PresenterItemStateEnum.Complete;
            RaisePropertyChanged("Id");
        }

        /// <summary>
        /// The details of a template of a channel, as the platform lists it.
        /// </summary>
        internal void Update(TaggingTemplateBasic templateBasic)
        {
            // Neither value raises a notification, and the other details are left as they were.
            m_name = templateBasic.Name;
            m_createdDate = templateBasic.CreatedDate;
        }

        /// <summary>
        /// Reads the details and the panel from the template's files; the state becomes Ready. A
        /// template of the web context is a channel's: its panel comes from the platform, and
        /// TaggingPanelSerialized changes when it is there (or has failed to come).
        /// </summary>
        public override void LoadTaggingTemplate()
        {
            // A session manager selects the platform path; the method returns before the reply
            // arrives, and the state is not changed on that path.
            if (m_presenterContext.SessionManager != null)
            {
                WebSession.WebServiceClient client = WebSession.WebServiceClient.Create();
                client.GetTaggingTemplateCompleted += (sender, e) =>
                {
                    // A null result from the validator means the call succeeded.
                    if (WebSession.ErrorHelper.ValidateDataServiceWCFClientResult(e) == null)
                    {
                        TaggingTemplate.CreateFromWebServiceSerializedForm(e.Result);
                    }
                    else
                    {
                        // On failure this notification is the only signal and the panel stays as
                        // it was, so listeners need to check IsRetrieved or
                        // TaggingPanelSerialized.
                        RaisePropertyChanged("TaggingPanelSerialized");
                    }
                };
                client.GetTaggingTemplateAsync(m_contentReference.ToPathStringForm(), m_presenterContext.SessionManager.SecurityToken);
                return;
            }
            string directory = m_store.GetTemplateDirectory(m_id);
            // Missing Created or Modified attributes make the numeric casts throw; absent string
            // attributes read as null.
            XElement element = XElement.Load(Path.Combine(directory, LocalStore.TemplateFileName));
            m_name = (string)element.Attribute("Name");
            m_description = (string)element.Attribute("Description");
            m_thumbnail = (string)element.Attribute("Thumbnail");
            m_language = (string)element.Attribute("Language");
            m_createdDate = DateTime.FromBinary((long)element.Attribute("Created"));
            m_modifiedDate = DateTime.FromBinary((long)element.Attribute("Modified"));
            m_keywordList = LocalStore.KeywordsFromXml(element.Element("Keywords"));
            // The panel is read into a new object and stored only once deserialization has
            // finished, so a failed read leaves the previous panel and state in place.
            TaggingPanel panel = new TaggingPanel();
            using (XmlReader reader = XmlReader.Create(Path.Combine(directory, LocalStore.PanelFileName)))
            {
                new XMLDeserializer(reader).Read(panel);
            }
            m_taggingPanel = panel;
            m_state = PresenterItemStateEnum.Ready;
            RaisePropertyChanged("TaggingPanel");
            RaisePropertyChanged("State");
            RaisePropertyChanged("IsRetrieved");
        }

        /// <summary>
        /// The template as the publishing jobs see it; its changes reach this item.
        /// </summary>
        public Library.ITaggingTemplate TaggingTemplate
        {
            get
            {
                if (m_taggingTemplate == null)
                    m_taggingTemplate = new LocalTaggingTemplate(this);
                return m_taggingTemplate;
            }
        }

        /// <summary>
        /// True once the panel is read (or given).
        /// </summary>
        public bool IsRetrieved
        {
            get { return m_taggingPanel != null; }
        }

        public override void UnloadTaggingTemplate()
        {
            // The details stay loaded and only the panel goes; the state falls back to Incomplete.
            m_taggingPanel = null;
            m_state = PresenterItemStateEnum.Incomplete;
            RaisePropertyChanged("TaggingPanel");
            RaisePropertyChanged("State");
        }

        public override void UpdateDB(PresenterItemPropertyEnum presenterItemPropertyEnumCombination)
        {
            UpdateDB(presenterItemPropertyEnumCombination, null);
        }

        /// <summary>
        /// Writes both files of the template.
        /// </summary>
        public override void UpdateDB(PresenterItemPropertyEnum presenterItemPropertyEnumCombination, IDocumentFastUpdateHint hint)
        {
            // Id 0 means AssignId has not run, so there is no directory of the template's own to
            // write to.
            if (m_id == 0)
            {
                throw new PresenterModelException("PITaggingTemplate.UpdateDB: the template has not been added to the cache");
            }
            // The modified date is stamped, without notification, before it is written.
            m_modifiedDate = DateTime.Now;
            string directory = m_store.GetTemplateDirectory(m_id);
            // CreateDirectory does nothing when the directory already exists.
            Directory.CreateDirectory(directory);
            new XElement("Template",
                new XAttribute("Id", m_id),
                new XAttribute("Name", m_name ?? ""),
                new XAttribute("Description", m_description ?? ""),
                new XAttribute("Thumbnail", m_thumbnail ?? ""),
                new XAttribute("Language", m_language ?? ""),
                new XAttribute("Created", m_createdDate.ToBinary()),
                new XAttribute("Modified", m_modifiedDate.ToBinary()),
                LocalStore.KeywordsToXml(m_keywordList)).Save(Path.Combine(directory, LocalStore.TemplateFileName));
            // With no panel loaded, an existing panel file is left untouched rather than emptied.
            if (m_taggingPanel != null)
            {
                File.WriteAllText(Path.Combine(directory, LocalStore.PanelFileName), this.TaggingPanelSerialized);
            }
        }

        public override void DeleteTaggingTemplate()
        {
            m_presenterContext.GlobalCacheManager.PresenterDataGlobalCache.RemovePresenterItem(this, true);
        }

        public override string TaggingPanelSerialized
        {
            get
            {
                if (m_taggingPanel == null)
                {
                    return null;
                }
                // No XML declaration is written, so the text begins with the panel's own element;
                // null is returned while no panel is held.
                StringWriter text = new StringWriter();
                using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
                {
                    new XMLSerializer(writer).Write(m_taggingPanel);
                }
                return text.ToString();
            }
        }

        public override ITaggingPanel TaggingPanel
        {
            get { return m_taggingPanel; }
            // The serialized form is derived from the panel, so it is notified too.
            set { m_taggingPanel = value; RaisePropertyChanged("TaggingPanel"); RaisePropertyChanged("TaggingPanelSerialized"); }
        }

        public override string MediaRootDir
        {
            get
            {
                string directory = FilesDirectory;
                // The directory is created on every read so callers can write media at once; for
                // an unsaved template it is the temporary directory.
                Directory.CreateDirectory(directory);
                return directory;
            }
        }

        /// <summary>
        /// The template's directory; one not yet saved has a directory of its own until it gets its id.
        /// </summary>
        internal string FilesDirectory
        {
            get
            {
                if (m_id != 0)
                {
                    return m_store.GetTemplateDirectory(m_id);
                }
                if (m_temporaryDirectory == null)
                {
                    // The id-0 directory path followed by "-" and a GUID as 32 hex digits without
                    // hyphens; it is made once and reused until AssignId.
                    m_temporaryDirectory = m_store.GetTemplateDirectory(0) + "-" + Guid.NewGuid().ToString("N");
                }
                return m_temporaryDirectory;
            }
        }

        public override void SetThumbnail(Uri imageMedia)
        {
            this.Thumbnail = imageMedia.LocalPath;
        }

        public override void ResetThumbnail()
        {
            this.Thumbnail = null;
        }

        public override object Clone()
        {
            // The factory supplies a fresh temporary template, whose id, dates and state the copy
            // keeps.
            PITaggingTemplate clone = (PITaggingTemplate)((IPresenterItemTaggingTemplateFactory)m_presenterContext.GlobalCacheManager.PresenterItemFactory).CreateTempTaggingTemplate(false);
            // Base-class data is copied first, then the fields of this class below.
            DeepCopyTo(clone);
            clone.m_name = m_name;
            clone.m_description = m_description;
            clone.m_thumbnail = m_thumbnail;
            clone.m_language = m_language;
            // Keywords are copied into the clone's own list and the panel is cloned, so editing
            // the copy does not change this template's list or panel.
            m_keywordList.DeepCopyTo(clone.m_keywordList);
            clone.m_taggingPanel = m_taggingPanel == null ? null : m_taggingPanel.Clone();
            return clone;
        }

        public override void InvalidateData(PresenterItemInvalidateEnum invalidateFlags)
        {
            RaisePropertyChanged("KeywordList");
        }

        public override long Id
        {
            get { return m_id; }
            // Setting Id runs AssignId, with its file moves and change of state.
            set { AssignId(value); }
        }

        public override string Name
        {
            get { return m_name; }
            set { m_name = value; RaisePropertyChanged("Name"); }
        }

        public override string Description
        {
            get { return m_description; }
            set { m_description = value; RaisePropertyChanged("Description"); }
        }

        public override string Thumbnail
        {
            get { return m_thumbnail; }
            set { m_thumbnail = value; RaisePropertyChanged("Thumbnail"); }
        }

        public override string Language
        {
            get { return m_language; }
            set { m_language = value; RaisePropertyChanged("Language"); }
        }

        public override DateTime CreatedDate
        {
            get { return m_createdDate; }
        }

        public override DateTime ModifiedDate
        {
            get { return m_modifiedDate; }
            set { m_modifiedDate = value; RaisePropertyChanged("ModifiedDate"); }
        }

        public override KeywordList KeywordList
        {
            get { return m_keywordList; }
            set { m_keywordList = value ?? new KeywordList(); RaisePropertyChanged("KeywordList"); }
        }

        public override bool IsKeywordListNull
        {
            get { return false; }
        }

        public override void AddKeyword(Keyword keyword)
        {
            m_keywordList.Add(keyword);
            RaisePropertyChanged("KeywordList");
        }

        public override void RemoveKeyword(Keyword keyword)
        {
            m_keywordList.Remove(keyword);
            RaisePropertyChanged("KeywordList");
        }

        public override void UpdateKeywordList(KeywordList keywordList)
        {
            this.KeywordList = keywordList;
        }

        public override PresenterItemStateEnum State
        {
            get { return m_state; }
        }

        public override bool IsUpdatingData
        {
            get { return false; }
        }
    }
}
