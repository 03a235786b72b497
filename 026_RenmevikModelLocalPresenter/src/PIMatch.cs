/*
 * Keeps a notebook held on the device in memory and maps it to and from one XML document file
 * through the local store. ToXml writes the match element with each scene's element, ReadXml
 * rebuilds the scenes through the factory, and Save or UpdateDB rewrite the whole file. Scenes sit
 * in two parallel lists, m_scenes and m_sections, which every insert, remove and move changes at
 * the same index. Scenes and segments take ids from one sequence per match. A match with id 0 is
 * temporary: it counts as loaded, but UpdateDB refuses it until an id is assigned. Operations with
 * no local meaning, such as Invalidate, video thumbnails and adding attached files, throw
 * NotSupportedException.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;

using Renmevik.Library.Base;
using Renmevik.Model.Drawing;
using IDocument = Renmevik.Model.Drawing.IDocument;
using Renmevik.Model.Presenter;

namespace Renmevik.Model.LocalPresenter
{
    /// <summary>
    /// A notebook (match) kept on the device: its scenes and their segments, written as one
    /// document file by the local store.
    /// </summary>
    public class PIMatch : PresenterCommon.PIMatch
    {
        private LocalStore m_store;
        /// <summary>
        /// False until the document file has been read; a temporary match (id 0) starts true
        /// because it has no file to read. IsEmpty, IsRetrieved, State and the Match property all
        /// depend on it.
        /// </summary>
        private bool m_isLoaded;
        /// <summary>
        /// Zero while the match is temporary; AssignId sets it and rebuilds every child reference
        /// from it.
        /// </summary>
        private long m_id;
        private string m_name;
        private string m_description;
        private string m_thumbnail;
        private DateTime m_createdDate;
        private DateTime m_modifiedDate;
        private KeywordList m_keywordList = new KeywordList();
        /// <summary>
        /// Only the PoolId and MatchId of this reference reach the file, so ReadXml rebuilds it
        /// with collection id 0.
        /// </summary>
        private DCPReference m_taggingTemplateReference;
        private bool m_isFavorite;
        private string m_webUrl;
        private IDocument m_drawingDocument;
        private AudioCommentList m_audioCommentList = new AudioCommentList();
        private TextualAnnotationList m_annotationList = new TextualAnnotationList();
        /// <summary>
        /// Kept equal to the annotation list's count by AddAnnotation and RemoveAnnotation; the
        /// setter itself takes any value.
        /// </summary>
        private int m_annotationCount;
        private AuthorSignature m_signature;
        /// <summary>
        /// AttachedFileCount is read from this list. Files leave it through RemoveAttachedFile or
        /// when the list is replaced, and AddAttachedFile throws.
        /// </summary>
        private ObservableCollection<DownloadFileInfo> m_attachedFileList = new ObservableCollection<DownloadFileInfo>();

        /// <summary>
        /// A match with an id is read from its document file by LoadMatch; a temporary one (id 0)
        /// gets its id when the cache adds it.
        /// </summary>
        public PIMatch(IPresenterContext presenterContext, LocalStore store, DCPReference contentReference, DateTime createdDate)
        {
            m_presenterContext = presenterContext;
            m_store = store;
            m_contentReference = contentReference;
            // The id comes from the reference. With 0 the match is temporary and counts as loaded,
            // so LoadMatch never reads a file for it.
            m_id = contentReference.MatchId;
            m_isLoaded = m_id == 0;
            m_createdDate = createdDate;
            m_modifiedDate = createdDate;
        }

        /// <summary>
        /// Gives the match its id and its scenes and segments their references under it.
        /// </summary>
        internal void AssignId(long id)
        {
            m_id = id;
            // A new reference is built for the match and for each child, keeping the pool and
            // collection ids. A scene's reference carries segment id 0; a segment's carries its
            // scene's id and its own.
            m_contentReference = new DCPReference(m_contentReference.PoolId, m_contentReference.CollectionId, id);
            foreach (PIScene scene in m_scenes)
            {
                scene.ContentReference = new DCPReference(m_contentReference.PoolId, m_contentReference.CollectionId, id, scene.Id, 0);
                foreach (PISegment segment in scene.SegmentList)
                {
                    segment.ContentReference = new DCPReference(m_contentReference.PoolId, m_contentReference.CollectionId, id, scene.Id, segment.Id);
                }
            }
            RaisePropertyChanged("Id");
        }

        /// <summary>
        /// The next free id for a scene or segment of this match.
        /// </summary>
        internal long NextChildId()
        {
            // Scenes and segments share one id sequence, so the result is one more than the
            // largest id among both. Example: scenes 1 and 4 holding segments 2 and 3 give 5; a
            // match with no scenes gives 1.
            long max = 0;
            foreach (IPresenterItemScene scene in m_scenes)
            {
                max = System.Math.Max(max, scene.Id);
                foreach (IPresenterItemSegment segment in scene.SegmentList)
                {
                    max = System.Math.Max(max, segment.Id);
                }
            }
            return max + 1;
        }

        /// <summary>
        /// Writes the whole document file.
        /// </summary>
        internal void Save()
        {
            // The store finds the file by the current id. UpdateDB, the annotation methods and
            // RemoveAttachedFile all end their writes here.
            m_store.SaveMatch(this, m_store.GetMatchFile(m_id));
        }

        public override void LoadMatch()
        {
            // Reads only while m_isLoaded is false; ReadXml sets the flag and UnloadMatch clears
            // it again.
            if (!m_isLoaded)
            {
                m_store.LoadMatch(this, m_store.GetMatchFile(m_id));
            }
        }

        /// <summary>
        /// Drops the scenes from memory (and from the cache); LoadMatch reads them again.
        /// </summary>
        public override void UnloadMatch()
        {
            // Iterates over a copy because RemoveChild takes scenes out of m_scenes. Each removal
            // also strips the scene's segments and does not write the file, so the saved document
            // stays as it was.
            foreach (IPresenterItemScene scene in m_scenes.ToList())
            {
                RemoveChild(scene);
            }
            // Clearing the flag last makes the next LoadMatch read the file again and makes
            // IsEmpty report true.
            m_isLoaded = false;
        }

        public override void DeleteMatch()
        {
            // Removal is handed to the global cache; this method itself touches neither the file
            // nor the directory.
            m_presenterContext.GlobalCacheManager.PresenterDataGlobalCache.RemovePresenterItem(this, true);
        }

        public override void DeleteSegment(IPresenterItemSegment piSegment)
        {
            piSegment.ParentScene.RemoveChild(piSegment, true);
        }

        public override string MediaRootDir
        {
            get
            {
                // Each read makes sure the match's directory exists; CreateDirectory does nothing
                // when it already does. Callers can therefore write into the returned path
                // straight away.
                string directory = m_store.GetMatchDirectory(m_id);
                Directory.CreateDirectory(directory);
                return directory;
            }
        }

        /// <summary>
        /// The library document of this notebook, as the publisher uploads it, or null until the
        /// notebook is loaded. Its media paths are full paths, resolved as the scenes resolve them.
        /// </summary>
        public Library.Base.IDocument Match
        {
            get
            {
                // An unloaded match yields null, not an empty document.
                if (!m_isLoaded)
                {
                    return null;
                }
                Library.Base.Document document = new Library.Base.Document { MediaRootDir = MediaRootDir };
                // An empty or null thumbnail is passed through unchanged; otherwise the stored
                // name is joined to the media directory. Example: "cover.jpg" under directory D
                // becomes D\cover.jpg, while Path.Combine keeps a path that is already rooted as
                // it is.
                document.Thumbnail = String.IsNullOrEmpty(m_thumbnail) ? m_thumbnail : Path.Combine(document.MediaRootDir, m_thumbnail);
                m_keywordList.DeepCopyTo(document.KeywordList);
                // Scenes are copied in their current order. Each scene's thumbnail, media and
                // segment thumbnails are resolved to full paths by the shared GetFullPath helper.
                foreach (PIScene piScene in m_scenes.Cast<PIScene>())
                {
                    Library.Base.Scene scene = new Library.Base.Scene { Thumbnail = PresenterCommon.PIScene.GetFullPath(piScene, piScene.Thumbnail) };
                    scene.Media.LocalURL = PresenterCommon.PIScene.GetFullPath(piScene, piScene.MediaPath);
                    scene.SegmentList.AddRange(piScene.SegmentList.Select(segment => new Library.Base.Segment { Thumbnail = PresenterCommon.PIScene.GetFullPath(piScene, segment.Thumbnail) }));
                    document.SceneList.Add(scene);
                }
                return document;
            }
        }

        internal XElement ToXml()
        {
            // Dates are stored as ToBinary longs, so their DateTimeKind survives the round trip
            // through ReadXml. Null strings become empty attributes, and scenes are nested in list
            // order.
            XElement element = new XElement("Document",
                new XAttribute("Id", m_id),
                new XAttribute("Name", m_name ?? ""),
                new XAttribute("Description", m_description ?? ""),
                new XAttribute("Thumbnail", m_thumbnail ?? ""),
                new XAttribute("Favorite", m_isFavorite),
                new XAttribute("WebUrl", m_webUrl ?? ""),
                new XAttribute("Created", m_createdDate.ToBinary()),
                new XAttribute("Modified", m_modifiedDate.ToBinary()),
                LocalStore.KeywordsToXml(m_keywordList),
                m_scenes.Cast<PIScene>().Select(scene => scene.ToXml()));
            // The template attributes appear only when a template is set, and ReadXml tests for
            // Template to decide whether to rebuild the reference.
            if (m_taggingTemplateReference != null)
            {
                element.Add(new XAttribute("TemplatePool", m_taggingTemplateReference.PoolId), new XAttribute("Template", m_taggingTemplateReference.MatchId));
            }
            return element;
        }

        internal void ReadXml(XElement element, PresenterItemFactory factory)
        {
            m_isLoaded = true;
            m_name = (string)element.Attribute("Name");
            m_description = (string)element.Attribute("Description");
            m_thumbnail = (string)element.Attribute("Thumbnail");
            // Favorite, Created and Modified must be present: casting a missing attribute to bool
            // or long throws, whereas the string casts yield null.
            m_isFavorite = (bool)element.Attribute("Favorite");
            m_webUrl = (string)element.Attribute("WebUrl");
            m_createdDate = DateTime.FromBinary((long)element.Attribute("Created"));
            m_modifiedDate = DateTime.FromBinary((long)element.Attribute("Modified"));
            // The keyword list is replaced outright by the one read from the file.
            m_keywordList = LocalStore.KeywordsFromXml(element.Element("Keywords"));
            if (element.Attribute("Template") != null)
            {
                // Collection id 0 mirrors ToXml, which writes only the pool and the template's
                // match id.
                m_taggingTemplateReference = new DCPReference((long)element.Attribute("TemplatePool"), 0, (long)element.Attribute("Template"));
            }
            foreach (XElement sceneElement in element.Elements("Scene"))
            {
                // The reference combines this match's ids with the scene id from the file. The
                // factory's scene therefore starts with that id, and InsertChild keeps it instead
                // of drawing a new one.
                DCPReference sceneReference = new DCPReference(m_contentReference.PoolId, m_contentReference.CollectionId, m_id, (long)sceneElement.Attribute("Id"), 0);
                PIScene scene = (PIScene)factory.CreatePresenterItem(sceneReference, true);
                // The scene is attached before its own data is read. It already has this match as
                // parent and its final reference when its segments are added.
                AddChild(scene);
                scene.ReadXml(sceneElement, factory);
            }
            // Raised once, after all scenes are in place.
            RaisePropertyChanged("IsRetrieved");
        }

        /// <summary>
        /// Where the notebook was published on the platform, once uploaded.
        /// </summary>
        public override string WebUrl
        {
            get { return m_webUrl; }
            set { m_webUrl = value; RaisePropertyChanged("WebUrl"); }
        }

        public override bool IsEmpty
        {
            get { return !m_isLoaded; }
        }

        public override bool IsInvalidateRequired(MatchBasic matchBasic)
        {
            // A local match has no server record to compare against, so invalidation is never
            // required.
            return false;
        }

        public override void Invalidate(MatchBasic matchBasic)
        {
            throw new NotSupportedException("Notebooks kept on the device have no server record.");
        }

        public override void SetIsRetrievingMatchBasic(bool isRetrieving)
        {
            // Starting a retrieval loads the document file; ending one (false) does nothing.
            if (isRetrieving)
            {
                LoadMatch();
            }
        }

        /// <summary>
        /// Appends a scene and gives it a reference in this match.
        /// </summary>
        public override void AddChild(IPresenterItem item)
        {
            InsertChild(m_scenes.Count, item);
        }

        public override void InsertChild(int index, IPresenterItem item)
        {
            // Only local scenes without a parent are accepted; anything else throws before either
            // list changes.
            PIScene scene = item as PIScene;
            if (scene == null)
            {
                throw new PresenterModelException("PIMatch.InsertChild: PIScene expected");
            }
            if (item.Parent != null)
            {
                throw new PresenterModelException("PIMatch.InsertChild: item.Parent != null");
            }
            // A scene with a nonzero id, as when it is read from the file, keeps that id; a new
            // one (id 0) gets the match's next id. Id is set before the reference is built from
            // it.
            long sceneId = scene.Id != 0 ? scene.Id : NextChildId();
            scene.Id = sceneId;
            scene.ContentReference = new DCPReference(m_contentReference.PoolId, m_contentReference.CollectionId, m_id, sceneId, 0);
            scene.PresenterContext = m_presenterContext;
            item.Parent = this;
            // Both lists take the scene at the same index; RemoveChild and MoveChild rely on the
            // two staying aligned.
            m_scenes.Insert(index, scene);
            m_sections.Insert(index, scene);
            // Subscribed here and unsubscribed in RemoveChild, so a detached scene no longer
            // reaches this match's handler.
            scene.PropertyChanged += Scene_PropertyChanged;
            NotifyPresenterItemAdded(item);
            RaisePropertyChanged("SceneList");
            RaisePropertyChanged("SegmentCount");
        }

        public override bool RemoveChild(IPresenterItem item)
        {
            IPresenterItemScene scene = item as IPresenterItemScene;
            // Anything that is not a scene of this match yields false and changes nothing.
            int index = scene == null ? -1 : m_scenes.IndexOf(scene);
            if (index < 0)
            {
                return false;
            }
            // Segments are removed first, over a copy because the scene's list shrinks, so each
            // one is detached from the scene before the scene leaves the match.
            foreach (IPresenterItemSegment segment in scene.SegmentList.ToList())
            {
                scene.RemoveChild(segment);
            }
            scene.PropertyChanged -= Scene_PropertyChanged;
            m_scenes.RemoveAt(index);
            m_sections.RemoveAt(index);
            item.Parent = null;
            NotifyPresenterItemRemoved(item, index);
            RaisePropertyChanged("SceneList");
            RaisePropertyChanged("SegmentCount");
            return true;
        }

        public override bool MoveChild(IPresenterItem child, int newIndex)
        {
            IPresenterItemScene scene = child as IPresenterItemScene;
            int index = scene == null ? -1 : m_scenes.IndexOf(scene);
            // newIndex must be an existing index from 0 to Count-1; anything else returns false.
            // Example: with scenes A, B, C, moving A to 2 gives B, C, A.
            if (index < 0 || newIndex < 0 || newIndex >= m_scenes.Count)
            {
                return false;
            }
            m_scenes.Move(index, newIndex);
            m_sections.Move(index, newIndex);
            NotifyPresenterItemMoved(child, index, newIndex);
            return true;
        }

        public override void AddChild(IPresenterItem item, bool updateDB)
        {
            AddChild(item);
            if (updateDB)
            {
                UpdateDB(PresenterItemPropertyEnum.MatchAddScene);
            }
        }

        public override bool RemoveChild(IPresenterItem item, bool updateDB)
        {
            bool removed = RemoveChild(item);
            // The file is written only when something was actually removed.
            if (removed && updateDB)
            {
                UpdateDB(PresenterItemPropertyEnum.MatchAll);
            }
            return removed;
        }

        public override bool MoveChild(IPresenterItem item, int newIndex, bool updateDB)
        {
            bool moved = MoveChild(item, newIndex);
            if (moved && updateDB)
            {
                UpdateDB(PresenterItemPropertyEnum.MatchAll);
            }
            return moved;
        }

        public override void InvalidateData(PresenterItemInvalidateEnum invalidateFlags)
        {
            // Every flag combination only re-announces the keyword list; nothing is reread from
            // the file.
            RaisePropertyChanged("KeywordList");
        }

        public override long Id
        {
            get { return m_id; }
            // Setting the id goes through AssignId, so every child reference follows it.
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
            // Null is replaced by an empty list, which is why IsKeywordListNull is always false.
            set { m_keywordList = value ?? new KeywordList(); RaisePropertyChanged("KeywordList"); }
        }

        public override bool IsKeywordListNull
        {
            get { return false; }
        }

        public override IDocument DrawingDocument
        {
            get { return m_drawingDocument; }
            set { m_drawingDocument = value; RaisePropertyChanged("DrawingDocument"); }
        }

        public override bool HasDrawingDocument
        {
            get { return m_drawingDocument != null; }
        }

        public override AudioCommentList AudioCommentList
        {
            get { return m_audioCommentList; }
            set { m_audioCommentList = value; RaisePropertyChanged("AudioCommentList"); }
        }

        public override int AnnotationCount
        {
            get { return m_annotationCount; }
            set { m_annotationCount = value; RaisePropertyChanged("AnnotationCount"); }
        }

        public override bool HasPublicReadAccess { get; set; }

        public override TextualAnnotationList AnnotationList
        {
            get { return m_annotationList; }
            set { m_annotationList = value; RaisePropertyChanged("AnnotationList"); }
        }

        public override void AddAnnotation(TextualAnnotation annotation, bool updateDB)
        {
            m_annotationList.Add(annotation);
            // AnnotationCount is recomputed from the list after each add or remove. With updateDB
            // set, the whole file is written through Save.
            this.AnnotationCount = m_annotationList.Count;
            if (updateDB)
            {
                Save();
            }
        }

        public override void RemoveAnnotation(TextualAnnotation annotation, bool updateDB)
        {
            m_annotationList.Remove(annotation);
            this.AnnotationCount = m_annotationList.Count;
            if (updateDB)
            {
                Save();
            }
        }

        public override void UpdateAnnotation(TextualAnnotation annotation, bool updateDB)
        {
            // The annotation object is not touched here; only the list change is announced and, if
            // asked, the file is rewritten.
            RaisePropertyChanged("AnnotationList");
            if (updateDB)
            {
                Save();
            }
        }

        public override AuthorSignature Signature
        {
            get { return m_signature; }
            set { m_signature = value; RaisePropertyChanged("Signature"); }
        }

        public override DCPReference TaggingTemplateReference
        {
            get { return m_taggingTemplateReference; }
            set { m_taggingTemplateReference = value; RaisePropertyChanged("TaggingTemplateReference"); }
        }

        public override PresenterItemStateEnum State
        {
            get
            {
                // Id 0 is Temporary even though m_isLoaded is true for it. Otherwise a loaded
                // match is Complete and an unread one Incomplete.
                if (m_id == 0)
                {
                    return PresenterItemStateEnum.Temporary;
                }
                return m_isLoaded ? PresenterItemStateEnum.Complete : PresenterItemStateEnum.Incomplete;
            }
        }

        public override bool IsUpdatingData
        {
            get { return false; }
        }

        public override void UpdateDB(PresenterItemPropertyEnum presenterItemPropertyEnumCombination)
        {
            UpdateDB(presenterItemPropertyEnumCombination, null);
        }

        /// <summary>
        /// The whole document file is written, whatever changed.
        /// </summary>
        public override void UpdateDB(PresenterItemPropertyEnum presenterItemPropertyEnumCombination, IDocumentFastUpdateHint hint)
        {
            // Writing needs the id that the cache assigns, so a match with id 0 throws here.
            if (m_id == 0)
            {
                throw new PresenterModelException("PIMatch.UpdateDB: the match has not been added to the cache");
            }
            // The modified date is taken from local time before the write, so the saved file
            // carries it.
            m_modifiedDate = DateTime.Now;
            Save();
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

        public override ObservableCollection<IPresenterItemCollection> OwnerCollectionList { get; protected set; } = new ObservableCollection<IPresenterItemCollection>();

        public override bool IsContainerForStoryboard { get; set; }

        public override bool IsTrailer
        {
            get { return !string.IsNullOrEmpty(Trailer); }
        }

        public override string Trailer { get; set; }

        public override long OverallVideoDuration { get; set; }

        public override int TotalViewCount { get; protected set; }

        public override bool AreAllSegmentKeywordsRetrieved { get; protected set; } = true;

        public override bool IsFavorite
        {
            get { return m_isFavorite; }
            set { m_isFavorite = value; RaisePropertyChanged("IsFavorite"); }
        }

        public override int DownloadFileCount { get; set; }

        public override ObservableCollection<DownloadFileInfo> DownloadFileList { get; set; } = new ObservableCollection<DownloadFileInfo>();

        public override int AttachedFileCount
        {
            get { return m_attachedFileList.Count; }
            // The count is derived from AttachedFileList, so setting it always throws.
            set { throw new NotSupportedException("The count follows the attached files."); }
        }

        public override ObservableCollection<DownloadFileInfo> AttachedFileList
        {
            get { return m_attachedFileList; }
            set { m_attachedFileList = value; RaisePropertyChanged("AttachedFileList"); }
        }

        public override bool IsRetrievingOwnerCollectionList { get; protected set; }

        public override void AddAttachedFile(FileInfo localFile)
        {
            throw new NotSupportedException("Attached files are kept by the platform only.");
        }

        public override void RemoveAttachedFile(DownloadFileInfo fileInfo, bool updateDB)
        {
            // Removal happens only in memory; with updateDB set, the file is rewritten.
            m_attachedFileList.Remove(fileInfo);
            if (updateDB)
            {
                Save();
            }
        }

        public override void SetThumbnailPosition(IPresenterItemSection section, long videoPosition)
        {
            throw new NotSupportedException("Notebooks kept on the device have no video thumbnails.");
        }

        public override ObservableCollection<IPresenterItemStatusInfo> StatusInfoList { get; } = new ObservableCollection<IPresenterItemStatusInfo>();

        public override void AddScene(IPresenterItemScene piScene)
        {
            // A temporary match (id 0) adds the scene without writing, because UpdateDB would
            // throw for it; once the match has an id, the file is written.
            AddChild(piScene, m_id != 0);
        }

        public override void AddScene(IPresenterItemScene piScene, Uri videoMedia, MediaProperties videoMediaProperties)
        {
            // Media properties and path are set before the scene is added, so they are in place
            // when the add writes the file. The path is the Uri's LocalPath, and the cast requires
            // a local PIScene.
            piScene.MediaProperties = videoMediaProperties;
            ((PIScene)piScene).MediaPath = videoMedia.LocalPath;
            AddScene(piScene);
        }

        public override void RemoveScene(IPresenterItemScene piScene)
        {
            // Same rule as AddScene: the file is written only once the match has an id.
            RemoveChild(piScene, m_id != 0);
        }

        public override long OverallMediaSizeInBytes
        {
            get
            {
                // Unlike MediaRootDir, this does not create the directory. A missing directory
                // counts as 0 bytes; otherwise the lengths of all files below it, in every
                // subdirectory, are summed.
                string directory = m_store.GetMatchDirectory(m_id);
                return Directory.Exists(directory) ? new DirectoryInfo(directory).EnumerateFiles("*", SearchOption.AllDirectories).Sum(file => file.Length) : 0;
            }
        }

        public override bool HasDefaultName
        {
            get
            {
                // Without a checker registered on the factory, no name counts as default.
                Func<IPresenterItemMatch, bool> checker = m_presenterContext.GlobalCacheManager.PresenterItemFactory.DefaultNameCheckerForPIMatch;
                return checker != null && checker(this);
            }
        }

        public override bool IsRetrieved
        {
            get { return m_isLoaded; }
            // Retrieval happens only through LoadMatch, so setting this always throws.
            set { throw new NotSupportedException("A notebook is retrieved by LoadMatch."); }
        }
    }
}
