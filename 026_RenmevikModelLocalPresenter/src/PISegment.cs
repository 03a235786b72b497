/*
 * Holds one segment of a scene in memory on the device and turns it into a "Segment" XML element
 * for its match to store. Scalar setters store the value and raise a change notification. Per-view
 * drawing documents, thumbnails and drawing images sit in three dictionaries keyed by view index
 * and raise per-view notifications. Nothing here writes a file: UpdateDB stamps the modified date
 * and asks the match, reached through the parent scene, to save, so a segment that is not yet
 * under a scene of a match cannot be persisted. ToXml and ReadXml give the round trip of the
 * stored fields.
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
    /// A segment (event) of a scene of a notebook kept on the device. It is saved with its match.
    /// </summary>
    public class PISegment : PresenterCommon.PISegment
    {
        /// <summary>
        /// Taken from the content reference's segment id at construction; ReadXml does not change
        /// it.
        /// </summary>
        private long m_id;
        private string m_name;
        private string m_description;
        private string m_thumbnail;
        private DateTime m_createdDate;
        private DateTime m_modifiedDate;
        private KeywordList m_keywordList = new KeywordList();
        private long m_cueIn;
        private long m_cueOut;
        private long m_presentationDuration;
        private SegmentTypeEnum m_segmentType = SegmentTypeEnum.Normal;
        private ColorTag m_color = ColorTag.ColorUndefined;
        private int m_totalViewCount;
        /// <summary>
        /// Drawing document per view index; only its keys make up ViewIndices, so a view with just
        /// a thumbnail or drawing image is not listed there.
        /// </summary>
        private Dictionary<int, IDocument> m_drawingDocuments = new Dictionary<int, IDocument>();
        /// <summary>
        /// Local file paths of per-view thumbnails, keyed by view index; m_drawingImages below
        /// holds drawing image paths the same way.
        /// </summary>
        private Dictionary<int, string> m_thumbnails = new Dictionary<int, string>();
        private Dictionary<int, string> m_drawingImages = new Dictionary<int, string>();

        public PISegment(IPresenterContext presenterContext, DCPReference contentReference)
        {
            m_presenterContext = presenterContext;
            m_contentReference = contentReference;
            m_id = contentReference.SegmentId;
            // Both dates start at the same instant; ReadXml replaces them with the stored values
            // when a segment is loaded.
            m_createdDate = DateTime.Now;
            m_modifiedDate = m_createdDate;
        }

        public override bool IsEmpty
        {
            get { return false; }
        }

        public override void Invalidate(SegmentBasic segmentBasic)
        {
            throw new NotSupportedException("Segments kept on the device have no server record.");
        }

        public override void InvalidateData(PresenterItemInvalidateEnum invalidateFlags)
        {
            // Only the keyword list notification is raised, whatever flags are passed.
            RaisePropertyChanged("KeywordList");
        }

        public override long Id
        {
            get { return m_id; }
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
            // A null list is replaced by an empty one, so KeywordList never returns null, which is
            // why IsKeywordListNull can stay false.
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
            // Temporary until the segment is attached to a scene and Complete afterwards; there is
            // no loading state because everything is held in memory.
            get { return ParentScene == null ? PresenterItemStateEnum.Temporary : PresenterItemStateEnum.Complete; }
        }

        public override bool IsUpdatingData
        {
            get { return false; }
        }

        /// <summary>
        /// A segment is written with its match document.
        /// </summary>
        public override void UpdateDB(PresenterItemPropertyEnum presenterItemPropertyEnumCombination)
        {
            UpdateDB(presenterItemPropertyEnumCombination, null);
        }

        public override void UpdateDB(PresenterItemPropertyEnum presenterItemPropertyEnumCombination, IDocumentFastUpdateHint hint)
        {
            // The match is found through the scene; if the scene is missing or its match is not a
            // device match, nothing can be saved and an exception is thrown.
            PIMatch match = ParentScene == null ? null : ParentScene.ParentMatch as PIMatch;
            if (match == null)
            {
                throw new PresenterModelException("PISegment.UpdateDB: the segment belongs to no match");
            }
            // The date is set before the save so it is current when the match writes; no
            // ModifiedDate notification is raised.
            m_modifiedDate = DateTime.Now;
            // The whole match is saved, not just this segment; the change flags and the hint are
            // not used.
            match.Save();
        }

        public override bool HasViewDrawingDocument(int viewIndex)
        {
            return m_drawingDocuments.ContainsKey(viewIndex);
        }

        public override IDocument GetViewDrawingDocument(int viewIndex)
        {
            IDocument document;
            // A missing view leaves document null, so the method returns null rather than
            // throwing; HasViewDrawingDocument tests first.
            m_drawingDocuments.TryGetValue(viewIndex, out document);
            return document;
        }

        public override void SetViewDrawingDocument(int viewIndex, IDocument document)
        {
            // The indexer adds a new view or replaces the document of an existing one.
            m_drawingDocuments[viewIndex] = document;
            RaiseViewPropertyChanged(viewIndex, "DrawingDocument");
        }

        public override int[] ViewIndices
        {
            // Sorted ascending, so views added as 3 then 1 come back as [1, 3]; each read builds a
            // new array.
            get { return m_drawingDocuments.Keys.OrderBy(i => i).ToArray(); }
        }

        public override void CreateViews(int[] viewIndices)
        {
            // Existing views keep their documents; only missing indices get a new empty
            // Drawing.Document, and an index repeated in the argument is added once. No
            // notification is raised.
            foreach (int viewIndex in viewIndices)
            {
                if (!m_drawingDocuments.ContainsKey(viewIndex))
                {
                    m_drawingDocuments.Add(viewIndex, new Drawing.Document());
                }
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

        public override long PresentationDuration
        {
            get { return m_presentationDuration; }
            set { m_presentationDuration = value; RaisePropertyChanged("PresentationDuration"); }
        }

        public override bool HasValidCues
        {
            // Valid when the in point is not negative and the out point does not come before it:
            // CueIn 0 and CueOut 0 is valid, while CueIn 5 and CueOut 3, or CueIn -1, is not.
            get { return m_cueIn >= 0 && m_cueOut >= m_cueIn; }
            set { throw new NotSupportedException("The cues decide whether they are valid."); }
        }

        public override bool IsPlayable
        {
            // Playability is exactly cue validity; both setters throw because the values are
            // derived.
            get { return HasValidCues; }
            set { throw new NotSupportedException("The cues decide whether the segment plays."); }
        }

        public override int ReferenceId
        {
            // Read from the content reference rather than from Id, and narrowed from long to int.
            get { return (int)m_contentReference.SegmentId; }
        }

        public override SegmentTypeEnum SegmentType
        {
            get { return m_segmentType; }
            set { m_segmentType = value; RaisePropertyChanged("SegmentType"); }
        }

        public override int TotalViewCount
        {
            get { return m_totalViewCount; }
        }

        public override void IncrementTotalViewCount(bool updateDB)
        {
            // With updateDB true this goes through UpdateDB, which throws when the segment has no
            // match; by then the count has already grown and the notification has been raised.
            m_totalViewCount++;
            RaisePropertyChanged("TotalViewCount");
            if (updateDB)
            {
                UpdateDB(PresenterItemPropertyEnum.TotalViewCount);
            }
        }

        public override string GetThumbnail(int viewIndex)
        {
            string thumbnail;
            m_thumbnails.TryGetValue(viewIndex, out thumbnail);
            return thumbnail;
        }

        public override void SetThumbnail(int viewIndex, Uri imageMedia)
        {
            // Only the Uri's LocalPath is kept, so GetThumbnail returns a file path, not a Uri.
            m_thumbnails[viewIndex] = imageMedia.LocalPath;
            RaiseViewPropertyChanged(viewIndex, "Thumbnail");
        }

        public override void ResetThumbnail(int viewIndex)
        {
            // Removing a view that has no thumbnail does nothing, but the notification is raised
            // either way.
            m_thumbnails.Remove(viewIndex);
            RaiseViewPropertyChanged(viewIndex, "Thumbnail");
        }

        public override void ResetAllThumbnails()
        {
            m_thumbnails.Clear();
            // One notification covers every view.
            RaiseAllViewPropertyChanged("Thumbnail");
        }

        public override string GetDrawingImage(int viewIndex)
        {
            string image;
            m_drawingImages.TryGetValue(viewIndex, out image);
            return image;
        }

        public override void SetDrawingImage(int viewIndex, Uri imageMedia)
        {
            m_drawingImages[viewIndex] = imageMedia.LocalPath;
            RaiseViewPropertyChanged(viewIndex, "DrawingImage");
        }

        public override void ResetDrawingImage(int viewIndex)
        {
            m_drawingImages.Remove(viewIndex);
            RaiseViewPropertyChanged(viewIndex, "DrawingImage");
        }

        public override void ResetAllDrawingImages()
        {
            m_drawingImages.Clear();
            RaiseAllViewPropertyChanged("DrawingImage");
        }

        public override bool HasDefaultName
        {
            get
            {
                // The checker on the factory is optional; without one the segment never counts as
                // having a default name.
                Func<IPresenterItemSegment, bool> checker = m_presenterContext.GlobalCacheManager.PresenterItemFactory.DefaultNameCheckerForPISegment;
                return checker != null && checker(this);
            }
        }

        public override ColorTag Color
        {
            get { return m_color; }
            // HasColor is raised as well, since its value follows the color.
            set { m_color = value; RaisePropertyChanged("Color"); RaisePropertyChanged("HasColor"); }
        }

        internal XElement ToXml()
        {
            // Null name and description are written as empty strings, so after a load they read
            // back as "" rather than null. The type is written by its enum name, the color as its
            // integer, and the dates through ToBinary so their kind survives. Drawing documents,
            // per-view paths, the thumbnail and the presentation duration are not part of this
            // record.
            return new XElement("Segment",
                new XAttribute("Id", m_id),
                new XAttribute("Name", m_name ?? ""),
                new XAttribute("Description", m_description ?? ""),
                new XAttribute("CueIn", m_cueIn),
                new XAttribute("CueOut", m_cueOut),
                new XAttribute("Type", m_segmentType),
                new XAttribute("Color", (int)m_color),
                new XAttribute("ViewCount", m_totalViewCount),
                new XAttribute("Created", m_createdDate.ToBinary()),
                new XAttribute("Modified", m_modifiedDate.ToBinary()),
                LocalStore.KeywordsToXml(m_keywordList));
        }

        internal void ReadXml(XElement element)
        {
            // The string casts give null for a missing attribute, while the numeric casts throw,
            // so an element lacking CueIn, CueOut, Color, ViewCount or a date cannot be read.
            m_name = (string)element.Attribute("Name");
            m_description = (string)element.Attribute("Description");
            m_cueIn = (long)element.Attribute("CueIn");
            m_cueOut = (long)element.Attribute("CueOut");
            // Enum.Parse expects the name that ToXml wrote, such as "Normal"; an unknown name
            // throws.
            m_segmentType = (SegmentTypeEnum)Enum.Parse(typeof(SegmentTypeEnum), (string)element.Attribute("Type"));
            m_color = (ColorTag)(int)element.Attribute("Color");
            m_totalViewCount = (int)element.Attribute("ViewCount");
            m_createdDate = DateTime.FromBinary((long)element.Attribute("Created"));
            m_modifiedDate = DateTime.FromBinary((long)element.Attribute("Modified"));
            // The keyword list is replaced outright, and ReadXml raises no notifications at all.
            m_keywordList = LocalStore.KeywordsFromXml(element.Element("Keywords"));
        }
    }
}
