/*
 * Holds one scene of a notebook kept on the device: its data, its segments and its drawing
 * documents per view, all saved inside the parent match's document file. Segments sit in two
 * parallel lists, m_segments and m_sectors, ordered by cue-in. AddChild places each segment by
 * position and RemoveChild takes it out at the same index, while InsertChild and MoveChild refuse
 * manual ordering. ToXml writes the scene with its segments, and ReadXml fills each segment
 * through the factory before adding it. UpdateDB is delegated to the parent PIMatch, which
 * rewrites the whole file, so a scene without a parent match cannot be saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using Renmevik.Library.Base;
using Renmevik.Model.Drawing;
using IDocument = Renmevik.Model.Drawing.IDocument;
using Renmevik.Model.Presenter;

namespace Renmevik.Model.LocalPresenter
{
    /// <summary>
    /// A scene of a notebook kept on the device: its segments in cue order. It is saved with its match.
    /// </summary>
    public class PIScene : PresenterCommon.PIScene
    {
        /// <summary>
        /// Starts as the reference's scene id; PIMatch.InsertChild replaces 0 with the match's next
        /// free id.
        /// </summary>
        private long m_id;
        private string m_name;
        private string m_description;
        private string m_thumbnail;
        private DateTime m_createdDate;
        private DateTime m_modifiedDate;
        private KeywordList m_keywordList = new KeywordList();
        /// <summary>
        /// Stored as given and written unchanged with the scene.
        /// </summary>
        private long m_cueIn;
        private long m_cueOut;
        private string m_mediaPath;
        private string m_previewPath;
        private string m_pdPreviewPath;
        private MediaProperties m_mediaProperties;
        private AudioCommentList m_audioCommentList = new AudioCommentList();
        private TextualAnnotationList m_annotationList = new TextualAnnotationList();
        private int m_annotationCount;
        private AuthorSignature m_signature;
        private DeviceTrackList m_deviceTrackList = new DeviceTrackList();
        /// <summary>
        /// Drawing documents keyed by view index. A view without an entry has no document, and
        /// GetViewDrawingDocument returns null for it.
        /// </summary>
        private Dictionary<int, IDocument> m_drawingDocuments = new Dictionary<int, IDocument>();

        public PIScene(IPresenterContext presenterContext, DCPReference contentReference)
        {
            m_presenterContext = presenterContext;
            m_contentReference = contentReference;
            m_id = contentReference.SceneId;
            // Both dates start at creation time; ReadXml overwrites them with the values from the
            // file.
            m_createdDate = DateTime.Now;
            m_modifiedDate = m_createdDate;
        }

        public override bool IsEmpty
        {
            // A scene is held in memory in full, so it is never reported as empty.
            get { return false; }
        }

        public override bool IsInvalidateRequired(SceneBasic sceneBasic)
        {
            return false;
        }

        public override void Invalidate(SceneBasic sceneBasic)
        {
            throw new NotSupportedException("Scenes kept on the device have no server record.");
        }

        /// <summary>
        /// Adds a segment at its place in cue-in order and gives it a reference in this scene.
        /// </summary>
        public override void AddChild(IPresenterItem item)
        {
            // Only local segments without a parent are accepted; anything else throws before
            // either list changes.
            PISegment segment = item as PISegment;
            if (segment == null)
            {
                throw new PresenterModelException("PIScene.AddChild: PISegment expected");
            }
            if (item.Parent != null)
            {
                throw new PresenterModelException("PIScene.AddChild: item.Parent != null");
            }
            PIMatch match = ParentMatch as PIMatch;
            // A nonzero id, such as one read from the file, is kept. Otherwise the match's shared
            // sequence gives the next id, and a scene with no PIMatch parent uses segment count
            // plus one. Example: a detached scene holding two segments gives a new segment id 3.
            long segmentId = segment.Id != 0 ? segment.Id : (match != null ? match.NextChildId() : m_segments.Count + 1);
            // The reference copies this scene's pool, collection, match and scene ids;
            // PIMatch.AssignId rebuilds it if the match id changes later.
            segment.ContentReference = new DCPReference(m_contentReference.PoolId, m_contentReference.CollectionId, m_contentReference.MatchId, m_contentReference.SceneId, segmentId);
            segment.Id = segmentId;
            segment.PresenterContext = m_presenterContext;
            item.Parent = this;
            // The position comes from the segment's CueIn at this moment, so CueIn must be set
            // before adding. Both lists then take the segment at that same index.
            int index = GetSegmentInsertionIndexFromPosition(m_segments, segment.CueIn);
            m_segments.Insert(index, segment);
            m_sectors.Insert(index, segment);
            NotifyPresenterItemAdded(item);
            RaisePropertyChanged("SegmentList");
        }

        public override void InsertChild(int index, IPresenterItem item)
        {
            throw new NotSupportedException("Segments are kept in cue-in order.");
        }

        public override bool RemoveChild(IPresenterItem item)
        {
            IPresenterItemSegment segment = item as IPresenterItemSegment;
            // A non-segment, or a segment not in this scene, yields false and changes nothing.
            int index = segment == null ? -1 : m_segments.IndexOf(segment);
            if (index < 0)
            {
                return false;
            }
            // Removed at the same index from both lists, which keeps them aligned.
            m_segments.RemoveAt(index);
            m_sectors.RemoveAt(index);
            item.Parent = null;
            NotifyPresenterItemRemoved(item, index);
            RaisePropertyChanged("SegmentList");
            return true;
        }

        public override bool MoveChild(IPresenterItem child, int newIndex)
        {
            throw new NotSupportedException("Segments are kept in cue-in order.");
        }

        public override void AddChild(IPresenterItem item, bool updateDB)
        {
            AddChild(item);
            if (updateDB)
            {
                // The write goes through the parent match, and UpdateDB throws if the scene has no
                // PIMatch parent.
                UpdateDB(PresenterItemPropertyEnum.MatchAddSegment);
            }
        }

        public override bool RemoveChild(IPresenterItem item, bool updateDB)
        {
            bool removed = RemoveChild(item);
            if (removed && updateDB)
            {
                UpdateDB(PresenterItemPropertyEnum.MatchAll);
            }
            return removed;
        }

        public override bool MoveChild(IPresenterItem item, int newIndex, bool updateDB)
        {
            throw new NotSupportedException("Segments are kept in cue-in order.");
        }

        public override void InvalidateData(PresenterItemInvalidateEnum invalidateFlags)
        {
            // Every flag combination only re-announces the keyword list; nothing is reread.
            RaisePropertyChanged("KeywordList");
        }

        public override long Id
        {
            get { return m_id; }
            // Setting Id does not rebuild ContentReference; PIMatch.InsertChild sets both
            // together.
            set { m_id = value; RaisePropertyChanged("Id"); }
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
            // Null becomes an empty list, so IsKeywordListNull is always false.
            set { m_keywordList = value ?? new KeywordList(); RaisePropertyChanged("KeywordList"); }
        }

        public override bool IsKeywordListNull
        {
            get { return false; }
        }

        public override bool HasViewDrawingDocument(int viewIndex)
        {
            return m_drawingDocuments.ContainsKey(viewIndex);
        }

        public override IDocument GetViewDrawingDocument(int viewIndex)
        {
            IDocument document;
            // TryGetValue leaves document null when the view has no entry.
            m_drawingDocuments.TryGetValue(viewIndex, out document);
            return document;
        }

        public override void SetViewDrawingDocument(int viewIndex, IDocument document)
        {
            // Replaces any document already set for the view, then marks the section view map
            // invalid.
            m_drawingDocuments[viewIndex] = document;
            InvalidateSectionViewMap();
        }

        public override PresenterItemStateEnum State
        {
            // A scene is Complete as soon as it has a parent match and Temporary before that.
            get { return ParentMatch == null ? PresenterItemStateEnum.Temporary : PresenterItemStateEnum.Complete; }
        }

        public override bool IsUpdatingData
        {
            get { return false; }
        }

        /// <summary>
        /// A scene is written with its match document.
        /// </summary>
        public override void UpdateDB(PresenterItemPropertyEnum presenterItemPropertyEnumCombination)
        {
            UpdateDB(presenterItemPropertyEnumCombination, null);
        }

        public override void UpdateDB(PresenterItemPropertyEnum presenterItemPropertyEnumCombination, IDocumentFastUpdateHint hint)
        {
            // Only a parent PIMatch can write; a detached scene, or one under another kind of
            // match, throws.
            PIMatch match = ParentMatch as PIMatch;
            if (match == null)
            {
                throw new PresenterModelException("PIScene.UpdateDB: the scene belongs to no match");
            }
            // The scene's modified date is taken from local time before the match writes its whole
            // file, which includes this scene.
            m_modifiedDate = DateTime.Now;
            match.Save();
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

        public override TextualAnnotationList AnnotationList
        {
            get { return m_annotationList; }
            set { m_annotationList = value; RaisePropertyChanged("AnnotationList"); }
        }

        public override AuthorSignature Signature
        {
            get { return m_signature; }
            set { m_signature = value; RaisePropertyChanged("Signature"); }
        }

        public override string MediaPath
        {
            get { return m_mediaPath; }
            set { m_mediaPath = value; RaisePropertyChanged("MediaPath"); }
        }

        public override string PreviewPath
        {
            get { return m_previewPath; }
            set { m_previewPath = value; RaisePropertyChanged("PreviewPath"); }
        }

        public override string PDPreviewPath
        {
            get { return m_pdPreviewPath; }
            set { m_pdPreviewPath = value; RaisePropertyChanged("PDPreviewPath"); }
        }

        public override MediaProperties MediaProperties
        {
            get { return m_mediaProperties; }
            // New media properties can change the section views and whether the scene is
            // medialess, so the map is invalidated and both properties are announced.
            set { m_mediaProperties = value; InvalidateSectionViewMap(); RaisePropertyChanged("MediaProperties"); RaisePropertyChanged("IsMedialess"); }
        }

        public override void AddSegment(IPresenterItemSegment piSegment)
        {
            // Neither AddSegment nor RemoveSegment writes the file; the change reaches disk with
            // the match's next save.
            AddChild(piSegment, false);
        }

        public override void RemoveSegment(IPresenterItemSegment piSegment)
        {
            RemoveChild(piSegment, false);
        }

        public override string GetThumbnail(int viewIndex)
        {
            // A section view's thumbnail takes precedence; when that view has none, the scene's
            // own thumbnail is used.
            SectionView sectionView = GetSectionView(viewIndex);
            return sectionView != null ? sectionView.ThumbnailPath : m_thumbnail;
        }

        public override bool HasDefaultName
        {
            get
            {
                // Without a checker registered on the factory, no name counts as default.
                Func<IPresenterItemScene, bool> checker = m_presenterContext.GlobalCacheManager.PresenterItemFactory.DefaultNameCheckerForPIScene;
                return checker != null && checker(this);
            }
        }

        public override long CueIn
        {
            get { return m_cueIn; }
            set { m_cueIn = value; RaisePropertyChanged("CueIn"); }
        }

        public override long CueOut
        {
            get { return m_cueOut; }
            set { m_cueOut = value; RaisePropertyChanged("CueOut"); }
        }

        public override int ReferenceId
        {
            // Taken from the reference's scene id rather than from Id, so it follows the reference
            // the match assigns.
            get { return (int)m_contentReference.SceneId; }
        }

        public override string MediaRootDir
        {
            // Null until the scene has a parent match; after that, the parent's directory is used.
            get { return ParentMatch == null ? null : ParentMatch.MediaRootDir; }
        }

        public override DeviceTrackList DeviceTrackList
        {
            get { return m_deviceTrackList; }
        }

        internal XElement ToXml()
        {
            // Segments are written in list order, which is cue-in order, and the dates are
            // ToBinary longs as in the match element.
            return new XElement("Scene",
                new XAttribute("Id", m_id),
                new XAttribute("Name", m_name ?? ""),
                new XAttribute("Description", m_description ?? ""),
                new XAttribute("CueIn", m_cueIn),
                new XAttribute("CueOut", m_cueOut),
                new XAttribute("Created", m_createdDate.ToBinary()),
                new XAttribute("Modified", m_modifiedDate.ToBinary()),
                LocalStore.KeywordsToXml(m_keywordList),
                m_segments.Cast<PISegment>().Select(segment => segment.ToXml()));
        }

        /// <summary>
        /// Reads the scene's data; its segments are made by the factory and added in cue order.
        /// </summary>
        internal void ReadXml(XElement element, PresenterItemFactory factory)
        {
            m_name = (string)element.Attribute("Name");
            m_description = (string)element.Attribute("Description");
            // CueIn, CueOut, Created and Modified must be present, because casting a missing
            // attribute to long throws.
            m_cueIn = (long)element.Attribute("CueIn");
            m_cueOut = (long)element.Attribute("CueOut");
            m_createdDate = DateTime.FromBinary((long)element.Attribute("Created"));
            m_modifiedDate = DateTime.FromBinary((long)element.Attribute("Modified"));
            m_keywordList = LocalStore.KeywordsFromXml(element.Element("Keywords"));
            foreach (XElement segmentElement in element.Elements("Segment"))
            {
                // Each segment's reference combines this scene's ids with the segment id from the
                // file.
                DCPReference segmentReference = new DCPReference(m_contentReference.PoolId, m_contentReference.CollectionId, m_contentReference.MatchId, m_contentReference.SceneId, (long)segmentElement.Attribute("Id"));
                PISegment segment = (PISegment)factory.CreatePresenterItem(segmentReference, true);
                // The segment's data is read before it is added, so AddChild sees its real CueIn
                // and id. The segment lands at its cue-in position and keeps its stored id,
                // whatever its order in the file.
                segment.ReadXml(segmentElement);
                AddChild(segment);
            }
        }
    }
}
