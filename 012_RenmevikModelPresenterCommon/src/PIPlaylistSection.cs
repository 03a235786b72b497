using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using Renmevik.Common;
using Renmevik.Library.Base;
using Renmevik.Model.Drawing;
using IDocument = Renmevik.Model.Drawing.IDocument;
using p = Renmevik.Model.Presenter;
using Renmevik.Model.Presenter;

namespace Renmevik.Model.PresenterCommon
{
	public class PIPlaylistSection : PresenterItemSectionBase, p.IPlaylistSection
	{
		#region Private fields
		/// <summary>
		/// Wrapped scene; almost every property read is answered from it, and its change events are
		/// re-raised by this section.
		/// </summary>
		private IPresenterItemScene m_scene;
		private long m_id;
		private long m_cueIn;
		private long m_cueOut;
		#endregion

		#region Protected fields
		/// <summary>
		/// The two sector collections are filled in parallel by AddChild, so the same index finds
		/// the same sector in each; one is typed for playlist consumers and the other for generic
		/// section consumers.
		/// </summary>
		protected ObservableCollection<p.IPlaylistSector> m_playlistSectors;
		/// <summary>
		/// Read-only wrappers over the collections, handed out by the list properties; they follow
		/// later additions and forward the change notifications.
		/// </summary>
		protected ReadOnlyObservableCollection<IPlaylistSector> m_readOnlyPlaylistSectors;
		protected ObservableCollection<IPresenterItemSector> m_sectors;
		protected ReadOnlyObservableCollection<IPresenterItemSector> m_readOnlySectors;
		#endregion

		#region Constructor/Destructor
		/// <summary>
		/// The scene must be non-null, because its events are subscribed before the constructor
		/// returns.
		/// </summary>
		public PIPlaylistSection(long id, IPresenterItemScene scene)
		{
			m_id = id;
			m_scene = scene;
			
			m_playlistSectors       = new ObservableCollection<IPlaylistSector>();
			m_readOnlyPlaylistSectors = new ReadOnlyObservableCollection<IPlaylistSector>(m_playlistSectors);

			m_sectors = new ObservableCollection<IPresenterItemSector>();
			m_readOnlySectors = new ReadOnlyObservableCollection<IPresenterItemSector>(m_sectors);

			m_tempDrawingDocumentMap = new Dictionary<int, IDocument>();

			// These subscriptions are what make scene notifications reappear as this section's
			// own; see the two handlers at the end of the class.
			m_scene.PropertyChanged += this.Scene_PropertyChanged;
			m_scene.ViewPropertyChanged += this.Scene_ViewPropertyChanged;
		}

		~PIPlaylistSection()
		{
			m_scene.PropertyChanged -= this.Scene_PropertyChanged;
			m_scene.ViewPropertyChanged -= this.Scene_ViewPropertyChanged;
		}

		#endregion

		#region ICloneable
		public object Clone()
		{
			throw new NotImplementedException();
		}
		#endregion

		#region IPresenterItemState
		public PresenterItemStateEnum State 
		{
			get
			{
				return m_scene.State;
			}
		}

		public bool IsUpdatingData
		{
			get
			{
				return m_scene.IsUpdatingData;
			}
		}
		#endregion

		#region IMultiViewDrawingDocumentOwner

        /// <summary>
        /// Always true, because GetViewDrawingDocument creates a document on demand for any view
        /// index.
        /// </summary>
        public bool HasViewDrawingDocument(int viewIndex)
        {
			return true;
        }

		// a hack to avoid hacking the SectionView class
		private Dictionary<int, IDocument> m_tempDrawingDocumentMap;
		/// <summary>
		/// Returns the cached document for the view index, or creates, sizes and caches one on
		/// first request. Repeated calls return the same instance until SetViewDrawingDocument
		/// replaces it or InvalidateSectionViewMap clears the cache, so every wrapper built for one
		/// index shares a single document.
		/// </summary>
		public IDocument GetViewDrawingDocument(int viewIndex)
		{
			IDocument drawingDocument;
			if (!m_tempDrawingDocumentMap.TryGetValue(viewIndex, out drawingDocument))
			{
				drawingDocument = new Drawing.Document();

				var sectionView = m_scene.GetSectionView(viewIndex);
				// Default view box, used when the scene has no view for this index or the view has
				// no media properties: 100 wide by 100 * 9 / 16 = 56.25 high.
				var viewBox = new Math.Rect2(0, 0, 100, 100 * 9.0 / 16.0);
				if (sectionView != null && sectionView.MediaProperties != null)
				{
					viewBox = Session.ViewBoxHelper.ComputeViewBoxFromMediaProperties(sectionView.MediaProperties);
				}
				drawingDocument.ViewBox = viewBox;

				// Add cannot meet a duplicate key here, because TryGetValue has just reported this
				// index as missing.
				m_tempDrawingDocumentMap.Add(viewIndex, drawingDocument);
			}

			return drawingDocument;
		}

        /// <summary>
        /// Inserts or overwrites without checks. A null stored here is returned as-is by
        /// GetViewDrawingDocument, because TryGetValue still finds the key.
        /// </summary>
        public void SetViewDrawingDocument(int viewIndex, IDocument document)
        {
			m_tempDrawingDocumentMap[viewIndex] = document;
        }

		#endregion

		#region Children accessors

		public int GetChildCount()
		{
			return m_sectors.Count;
		}

		/// <summary>
		/// Out-of-range indexes, including negatives, return null rather than throwing.
		/// </summary>
		public IPresenterItem GetChild(int index)
		{
			if (index < 0 || index >= m_sectors.Count)
			{
				return null;
			}

			return m_sectors[index];
		}

		/// <summary>
		/// Accepts only an IPlaylistSector that has no parent yet, and throws
		/// PresenterModelException for anything else. It fills in a content reference if one is
		/// missing, links the parent, appends the sector to both collections, then raises the added
		/// notification.
		/// </summary>
		public void AddChild(IPresenterItem item)
		{
			var playlistSector = item as IPlaylistSector;
			if (playlistSector == null)
			{
				throw new PresenterModelException("PIPlaylistSection.AddChild: PIPlaylistSector expected");
			}

			if (item.Parent != null)
			{
				throw new PresenterModelException("PIPlaylistSection.AddChild: item.Parent != null");
			}

			// since this playlist sector is new (not yet inserted in database), create a new DCP reference
			if (item.ContentReference == null)
			{
				// The sector's reference is built from this section's ContentReference, and the
				// next line sets the sector's Id as its SegmentId. A sector that already carries a
				// reference keeps it unchanged.
				item.ContentReference           = new DCPReference(this.ContentReference);
				item.ContentReference.SegmentId = playlistSector.Id;
			}

			// Parent and list membership are both set before the notification below, so handlers
			// see the sector fully attached.
			item.Parent             = this;
			m_playlistSectors.Add(playlistSector);
			m_sectors.Add(playlistSector);

			NotifyPresenterItemAddedNoCache(item);
		}

		public void InsertChild(int index, IPresenterItem item)
		{
			throw new NotImplementedException();
		}

		public bool RemoveChild(IPresenterItem item)
		{
			throw new NotImplementedException();
		}

		public bool MoveChild(IPresenterItem child, int newIndex)
		{
			throw new NotImplementedException();
		}

		public void AddChild(IPresenterItem item, bool updateDB)
		{
			throw new NotImplementedException();
		}

		public bool RemoveChild(IPresenterItem item, bool updateDB)
		{
			throw new NotImplementedException();
		}

		public bool MoveChild(IPresenterItem child, int newIndex, bool updateDB)
		{
			throw new NotImplementedException();
		}
		#endregion

		#region Invalidation
		public void InvalidateData(PresenterItemInvalidateEnum invalidateFlags)
		{
			throw new NotImplementedException();
		}
		#endregion

		#region IPresenterItem delegation
		public long Id
		{
			get
			{
				return m_id;
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public string Name
		{
			get
			{
				return m_scene.Name;
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public string Description
		{
			get
			{
				return m_scene.Description;
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public string Thumbnail
		{
			get
			{
				return m_scene.Thumbnail;
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public DateTime CreatedDate
		{
			get
			{
				return m_scene.CreatedDate;
			}
		}
		public DateTime ModifiedDate
		{
			get
			{
				return m_scene.ModifiedDate;
			}
			set
			{
				throw new NotImplementedException();
			}
		}
		public KeywordList KeywordList
		{
			get
			{
				return m_scene.KeywordList;
			}
			set
			{
				throw new NotImplementedException();
			}
		}
		public bool IsKeywordListNull
		{
			get
			{
				return m_scene.IsKeywordListNull;
			}
		}
		#endregion

		#region IPresenterItemSection properties
		/// <summary>
		/// Reads the inherited m_parent and casts it. A null parent gives null; a parent that is
		/// not an IPresenterItemDocument throws InvalidCastException. ParentPlaylist casts the same
		/// field to IPlaylistBase.
		/// </summary>
		public IPresenterItemDocument ParentDocument
		{
			get
			{
				return (IPresenterItemDocument)m_parent;
			}
		}

		/// <summary>
		/// Returns the live read-only view, not a snapshot; it changes as AddChild appends.
		/// </summary>
		public ReadOnlyObservableCollection<IPresenterItemSector> SectorList
		{
			get
			{
				return m_readOnlySectors;
			}
		}

		public MediaProperties MediaProperties
		{
			get
			{
				return m_scene.MediaProperties;
			}
			set
			{
				throw new NotImplementedException();
			}
		}
		#endregion

		#region IMultiViewDrawingDocumentOwner
		public int[] ViewIndices
		{
			get
			{
				return m_scene.ViewIndices;
			}
		}
		#endregion

		#region IPresenterItemSection methods

		/// <summary>
		/// Builds a new map on every read, wrapping each of the scene's views and attaching the
		/// cached drawing document for its index. Wrappers from two reads are therefore different
		/// objects, but they share the same drawing documents.
		/// </summary>
		public SectionViewMap SectionViewMap
		{
			get 
			{ 
				var wrappedMap = m_scene.SectionViewMap;
				var map = new SectionViewMap();
				foreach (var kvp in wrappedMap)
				{
					var viewIndex = kvp.Key;
					var wrappedSectionView = kvp.Value;
					var playlistSectionView = new PlaylistSectionView(wrappedSectionView);
					playlistSectionView.DrawingDocument = GetViewDrawingDocument(viewIndex);

					map.Add(viewIndex, playlistSectionView);
				}

				return map;
			}
		}

		/// <summary>
		/// Returns null when the scene has no view for the index; otherwise returns a new wrapper
		/// on each call, carrying the cached drawing document.
		/// </summary>
		public SectionView GetSectionView(int viewIndex)
		{
			var wrappedSectionView = m_scene.GetSectionView(viewIndex);
			if (wrappedSectionView == null)
			{
				return null;
			}
			var playlistSectionView = new PlaylistSectionView(wrappedSectionView);
			playlistSectionView.DrawingDocument = GetViewDrawingDocument(viewIndex);

			return playlistSectionView;
		}
		#endregion

		#region more indirection
		/// <summary>
		/// The scene is invalidated first and then the document cache is cleared. Later requests
		/// therefore build fresh documents whose view boxes come from the scene's current media
		/// properties. Documents stored through SetViewDrawingDocument are discarded too.
		/// </summary>
		public void InvalidateSectionViewMap()
		{
			m_scene.InvalidateSectionViewMap();
			m_tempDrawingDocumentMap.Clear();
		}
        
		public long CueIn
		{
			get
			{
				return m_scene.CueIn;
			}
			
			set
			{
				m_cueIn = value;
			}
		}

		public long CueOut
		{
			get
			{
				return m_scene.CueOut;
			}

			set
			{
				m_cueOut = value;
			}
		}

		public bool IsMedialess
		{
			get
			{
				return m_scene.IsMedialess;
			}
		}

		public void RepositionSector(IPresenterItemSector sector)
		{
			throw new NotImplementedException();
		}

		public int GetSectorInsertionIndexFromPosition(long position)
		{
			throw new NotImplementedException();
		}

		public int GetSectorInsertionIndexFromPosition(IList<IPresenterItemSector> sectorList, long position)
		{
			throw new NotImplementedException();
		}

		public void ClipSectors()
		{
			throw new NotImplementedException();
		}

		public void ClipSector(IPresenterItemSector sector)
		{
			throw new NotImplementedException();
		}

		public void SetClippedCueIn(long clippedCueIn)
		{
			throw new NotImplementedException();
		}

		public void SetClippedCueOut(long clippedCueOut)
		{
			throw new NotImplementedException();
		}
		#endregion

		#region IPlaylistSection properties
		/// <summary>
		/// Casts the same inherited m_parent used by ParentDocument, so the result depends on which
		/// interface the actual parent implements.
		/// </summary>
		public IPlaylistBase ParentPlaylist
		{
			get
			{
				return (IPlaylistBase)m_parent;
			}
		}

		public ReadOnlyObservableCollection<IPlaylistSector> PlaylistSectorList
		{
			get
			{
				return m_readOnlyPlaylistSectors;
			}
		}
		#endregion

		#region Other properties
		public IPresenterItemScene Scene
		{
			get
			{
				return m_scene;
			}
		}

		#endregion

		#region Private methods
		/// <summary>
		/// Only the SectionViewMap notification is re-raised. Changes to any other scene property
		/// are not forwarded by this handler.
		/// </summary>
		private void Scene_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (BindableObject.IsProperty(sender, e, "SectionViewMap"))
			{
				RaisePropertyChanged("SectionViewMap");
			}
		}

		/// <summary>
		/// Passes the view index and property name through unchanged, so listeners on the section
		/// see the scene's view-level changes as the section's own.
		/// </summary>
		private void Scene_ViewPropertyChanged(IPresenterItemSection sender, int viewIndex, string propertyName)
		{
			// readdress property notifications for this section
			RaiseViewPropertyChanged(viewIndex, propertyName);
		}
		#endregion
	}

	/// <summary>
	/// Wraps a scene's SectionView. Every property except DrawingDocument reads and writes the
	/// wrapped view, so setting CueIn or MediaPath on the wrapper changes the scene's view.
	/// </summary>
	public class PlaylistSectionView : SectionView
	{
        public PlaylistSectionView(SectionView wrappedSectionView)
        {
            m_wrappedSectionView = wrappedSectionView;
        }

		// delegation
		public int ViewIndex
		{
			get
			{
				return m_wrappedSectionView.ViewIndex;
			}

			set
			{
				m_wrappedSectionView.ViewIndex = value;
			}
		}

		public int TrackId
		{
			get
			{
				return m_wrappedSectionView.TrackId;
			}

			set
			{
				m_wrappedSectionView.TrackId = value;
			}
		}

		public MediaProperties MediaProperties
		{
			get
			{
				return m_wrappedSectionView.MediaProperties;
			}

			set
			{
				m_wrappedSectionView.MediaProperties = value;
			}
		}

		public string MediaPath
		{
			get
			{
				return m_wrappedSectionView.MediaPath;
			}

			set
			{
				m_wrappedSectionView.MediaPath = value;
			}
		}

		public string PreviewPath
		{
			get
			{
				return m_wrappedSectionView.PreviewPath;
			}

			set
			{
				m_wrappedSectionView.PreviewPath = value;
			}
		}

		public string PDPreviewPath
		{
			get
			{
				return m_wrappedSectionView.PDPreviewPath;
			}

			set
			{
				m_wrappedSectionView.PDPreviewPath = value;
			}
		}

		public long SyncOffset
		{
			get
			{
				return m_wrappedSectionView.SyncOffset;
			}

			set
			{
				m_wrappedSectionView.SyncOffset = value;
			}
		}

		public long CueIn
		{
			get
			{
				return m_wrappedSectionView.CueIn;
			}

			set
			{
				m_wrappedSectionView.CueIn = value;
			}
		}

		public long CueOut
		{
			get
			{
				return m_wrappedSectionView.CueOut;
			}

			set
			{
				m_wrappedSectionView.CueOut = value;
			}
		}

		public bool IsMedialess
		{
			get
			{
				return m_wrappedSectionView.IsMedialess;
			}

			set
			{
				m_wrappedSectionView.IsMedialess = value;
			}
		}

		/// <summary>
		/// The only state held by the wrapper itself; the playlist section assigns it from its own
		/// cache, and the wrapped view's document is left alone.
		/// </summary>
		public IDocument DrawingDocument
		{
			get
			{
				return m_drawingDocument;
			}
			set
			{
				m_drawingDocument = value;
			}
		}

		public string ThumbnailPath
		{
			get
			{
				return m_wrappedSectionView.ThumbnailPath;
			}

			set
			{
				m_wrappedSectionView.ThumbnailPath = value;
			}
		}

		private SectionView m_wrappedSectionView;
		private IDocument m_drawingDocument;
	}

	/// <summary>
	/// Wraps a segment as a playlist sector. Reads, drawing documents and view creation all go to
	/// the segment; only Id and IndexInParentPlaylist are stored here.
	/// </summary>
	public class PIPlaylistSector : PresenterItemSectorBase, p.IPlaylistSector
	{
		#region fields
		IPresenterItemSegment m_segment;
		long m_id;
		#endregion

		#region Constructor/Destructor
		/// <summary>
		/// The segment must be non-null, because its events are subscribed immediately.
		/// </summary>
		public PIPlaylistSector(long id, IPresenterItemSegment segment)
		{
			m_id = id;
			m_segment = segment;

			m_segment.PropertyChanged += this.Segment_PropertyChanged;
			m_segment.ViewPropertyChanged += this.Segment_ViewPropertyChanged;
		}

		~PIPlaylistSector()
		{
			m_segment.PropertyChanged -= this.Segment_PropertyChanged;
			m_segment.ViewPropertyChanged -= this.Segment_ViewPropertyChanged;
		}
		#endregion

		#region state information
		public object Clone()
		{
			throw new NotImplementedException();
		}

		public PresenterItemStateEnum State 
		{
			get
			{
				return m_segment.State;
			}
		}

		public bool IsUpdatingData
		{
			get
			{
				return m_segment.IsUpdatingData;
			}
		}
		#endregion

		#region IMultiViewDrawingDocumentOwner implementation
		/// <summary>
		/// All three drawing-document members delegate to the segment, so the documents belong to
		/// the segment and not to this sector.
		/// </summary>
		public bool HasViewDrawingDocument(int viewIndex)
		{
			return m_segment.HasViewDrawingDocument(viewIndex);
		}

		public IDocument GetViewDrawingDocument(int viewIndex)
		{
			return m_segment.GetViewDrawingDocument(viewIndex);
		}

		public void SetViewDrawingDocument(int viewIndex, IDocument document)
		{
			m_segment.SetViewDrawingDocument(viewIndex, document);
		}
		#endregion

		#region Children accessors
		public int GetChildCount()
		{
			throw new NotImplementedException();
		}

		public IPresenterItem GetChild(int index)
		{
			throw new NotImplementedException();
		}


		public void AddChild(IPresenterItem item)
		{
			throw new NotImplementedException();
		}

		public void InsertChild(int index, IPresenterItem item)
		{
			throw new NotImplementedException();
		}

		public bool RemoveChild(IPresenterItem item)
		{
			throw new NotImplementedException();
		}

		public bool MoveChild(IPresenterItem child, int newIndex)
		{
			throw new NotImplementedException();
		}

		public void AddChild(IPresenterItem item, bool updateDB)
		{
			throw new NotImplementedException();
		}

		public bool RemoveChild(IPresenterItem item, bool updateDB)
		{
			throw new NotImplementedException();
		}

		public bool MoveChild(IPresenterItem child, int newIndex, bool updateDB)
		{
			throw new NotImplementedException();
		}
		#endregion

		#region Invalidation
		public void InvalidateData(PresenterItemInvalidateEnum invalidateFlags)
		{
			throw new NotImplementedException();
		}
		#endregion

		#region IPresenterItem implementation
		public long Id
		{
			get
			{
				return m_id;
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public virtual string Name
		{
			get
			{
				return m_segment.Name;
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public virtual string Description
		{
			get
			{
				return m_segment.Description;
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public virtual string Thumbnail
		{
			get
			{
				return m_segment.Thumbnail;
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public virtual DateTime CreatedDate
		{
			get
			{
				return m_segment.CreatedDate;
			}
		}

		public virtual DateTime ModifiedDate
		{
			get
			{
				return m_segment.ModifiedDate;
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public KeywordList KeywordList
		{
			get
			{
				return m_segment.KeywordList;
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public bool IsKeywordListNull
		{
			get
			{
				return m_segment.IsKeywordListNull;
			}
		}
		#endregion

		#region IPresenterItemSector methods
		public IPresenterItemSection ParentSection
		{
			get
			{
				return (IPresenterItemSection)m_parent;
			}
		}

		public void CreateViews(int[] viewIndices)
		{
			m_segment.CreateViews(viewIndices);
		}

		public int[] ViewIndices
		{
			get
			{
				return m_segment.ViewIndices;
			}
		}

		public virtual long CueIn
		{
			get
			{
				return m_segment.CueIn;
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public virtual long CueOut
		{
			get
			{
				return m_segment.CueOut;
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public virtual long Duration
		{
			get
			{
				return m_segment.Duration;
			}
		}

		/// <summary>
		/// PresentationDuration and IsPlayable write through to the segment, unlike most other
		/// setters in this class.
		/// </summary>
		public long PresentationDuration
		{
			get
			{
				return m_segment.PresentationDuration;
			}
			set
			{
				m_segment.PresentationDuration = value;
			}
		}

		public virtual bool IsDurationNotZero
		{
			get
			{
				return m_segment.IsDurationNotZero;
			}
		}

		public virtual bool HasValidCues
		{
			get
			{
				return m_segment.HasValidCues;
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public bool IsMedialess
		{
			get
			{
				return m_segment.IsMedialess;
			}
		}

		public void SetClippedCueIn(long clippedCueIn)
		{
			throw new NotImplementedException();
		}

		public void SetClippedCueOut(long clippedCueOut)
		{
			throw new NotImplementedException();
		}
		#endregion

		#region IPlaylistSector methods
		public IPlaylistSection ParentPlaylistSection
		{
			get
			{
				return (IPlaylistSection)m_parent;
			}
		}

		/// <summary>
		/// Exposes the wrapped segment so callers can reach the underlying presenter item.
		/// </summary>
		public IPresenterItem PresenterItem
		{
			get
			{
				return m_segment;
			}
		}

		// record index in the parent playlist as additional cached information.
		public int IndexInParentPlaylist
		{
			get
			{
				return m_indexInParentPlaylist;
			}

			// Raises the notification on every assignment, even when the value is unchanged. The
			// value changes only when a caller assigns it.
			set
			{
				m_indexInParentPlaylist = value;
				this.RaisePropertyChanged("IndexInParentPlaylist");
			}
		}

		public virtual bool IsPlayable
		{
			get
			{
				return m_segment.IsPlayable;
			}
			set
			{
				m_segment.IsPlayable = value;
			}
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Forwards a segment notification only when the runtime type of this object has a public
		/// property with the same name. For example, "Duration" is forwarded, while a name that
		/// exists only on the segment is dropped. Type.GetProperty throws ArgumentNullException
		/// when the event carries a null property name.
		/// </summary>
		private void Segment_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// check that the property name is a valid property of this class
			Type thisType = this.GetType();
			System.Reflection.PropertyInfo thisTypeProperty = thisType.GetProperty(e.PropertyName);

			if (thisTypeProperty == null)
			{
				return;
			}

			RaisePropertyChanged(e.PropertyName);
		}

		private void Segment_ViewPropertyChanged(IPresenterItemSector sender, int viewIndex, string propertyName)
		{
			// readdress property notifications for this sector
			RaiseViewPropertyChanged(viewIndex, propertyName);
		}
		#endregion

		#region members
		int m_indexInParentPlaylist;
		#endregion
	}

	/// <summary>
	/// Stands in for a static playlist entry with no underlying segment. Only Name and Thumbnail
	/// come from the StaticPlaylistItemBasic; every other member returns a fixed value or does
	/// nothing.
	/// </summary>
	public class PIEmptyStaticPlaylistSector : PresenterItemSectorBase, p.IPlaylistSector, IStaticPlaylistItemBasicOwner
	{
		#region Constructor/Destructor
		/// <summary>
		/// The item is not checked here; Name and Thumbnail dereference it when they are read.
		/// </summary>
		public PIEmptyStaticPlaylistSector(long id, StaticPlaylistItemBasic staticPlaylistItemBasic)
		{
			m_id			= id;
			m_staticPlaylistItemBasic = staticPlaylistItemBasic;
		}
		#endregion

		#region state information
		public object Clone()
		{
			throw new NotImplementedException();
		}
		#endregion

		#region IStaticPlaylistItemBasicOwner implementation
		public StaticPlaylistItemBasic StaticPlaylistItemBasic
		{
			get
			{
				return m_staticPlaylistItemBasic;
			}
		}
		#endregion

		#region IPresenterItemState implementation
		public PresenterItemStateEnum State 
		{
			get
			{
				return PresenterItemStateEnum.IsValid;
			}
		}

		public bool IsUpdatingData
		{
			get
			{
				return false;
			}
		}
		#endregion

		#region IMultiViewDrawingDocumentOwner implementation
		/// <summary>
		/// Has no drawing documents for any view: the query is false, the getter returns null, and
		/// the setter discards the document.
		/// </summary>
		public bool HasViewDrawingDocument(int viewIndex)
		{
			return false;
		}

		public IDocument GetViewDrawingDocument(int viewIndex)
		{
			return null;
		}

		public void SetViewDrawingDocument(int viewIndex, IDocument document)
		{
		}
		#endregion

		#region Children accessors
		public int GetChildCount()
		{
			throw new NotImplementedException();
		}

		public IPresenterItem GetChild(int index)
		{
			throw new NotImplementedException();
		}


		public void AddChild(IPresenterItem item)
		{
			throw new NotImplementedException();
		}

		public void InsertChild(int index, IPresenterItem item)
		{
			throw new NotImplementedException();
		}

		public bool RemoveChild(IPresenterItem item)
		{
			throw new NotImplementedException();
		}

		public bool MoveChild(IPresenterItem child, int newIndex)
		{
			throw new NotImplementedException();
		}

		public void AddChild(IPresenterItem item, bool updateDB)
		{
			throw new NotImplementedException();
		}

		public bool RemoveChild(IPresenterItem item, bool updateDB)
		{
			throw new NotImplementedException();
		}

		public bool MoveChild(IPresenterItem child, int newIndex, bool updateDB)
		{
			throw new NotImplementedException();
		}
		#endregion

		#region Invalidation
		public void InvalidateData(PresenterItemInvalidateEnum invalidateFlags)
		{
			throw new NotImplementedException();
		}
		#endregion

		#region IPresenterItem implementation
		public long Id
		{
			get
			{
				return m_id;
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public virtual string Name
		{
			get
			{
				return m_staticPlaylistItemBasic.Name;
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Description is always the empty string rather than null.
		/// </summary>
		public virtual string Description
		{
			get
			{
				return string.Empty;
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public string Thumbnail
		{
			get
			{
				return m_staticPlaylistItemBasic.Thumbnail;
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		/// <summary>
		/// CreatedDate and ModifiedDate both return the current UTC time on each read, so two reads
		/// of either can differ.
		/// </summary>
		public DateTime CreatedDate
		{
			get
			{
				return DateTime.UtcNow;
			}
		}
		public DateTime ModifiedDate
		{
			get
			{
				return DateTime.UtcNow;
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		/// <summary>
		/// KeywordList is null, which matches IsKeywordListNull always being true.
		/// </summary>
		public KeywordList KeywordList
		{
			get
			{
				return null;
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public bool IsKeywordListNull
		{
			get
			{
				return true;
			}
		}
		#endregion

		#region IPresenterItemSector methods
		public IPresenterItemSection ParentSection
		{
			get
			{
				return (IPresenterItemSection)m_parent;
			}
		}

		/// <summary>
		/// Does nothing, because this sector has no views; ViewIndices stays empty.
		/// </summary>
		public void CreateViews(int[] viewIndices)
		{
		}

		/// <summary>
		/// One zero-length array serves every instance; it has no elements that callers could
		/// change, and clients get an empty array rather than null.
		/// </summary>
		private static int[] g_viewIndices0 = new int[0]; // speed up function
		public int[] ViewIndices
		{
			get
			{
				// this shouldn't crash clients
				return g_viewIndices0;
			}
		}

		/// <summary>
		/// CueIn is 0 while CueOut and Duration are both 10000000, so the duration equals CueOut
		/// minus CueIn (10000000 - 0).
		/// </summary>
		public long CueIn
		{
			get
			{
				return 0;
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public long CueOut
		{
			get
			{
				return 10000000;
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public long Duration
		{
			get
			{
				return 10000000;
			}
		}

		/// <summary>
		/// Always 0; assigned values are discarded.
		/// </summary>
		public long PresentationDuration
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}

		/// <summary>
		/// Both report true, in line with the fixed non-zero duration and the cues above.
		/// </summary>
		public bool IsDurationNotZero
		{
			get
			{
				return true;
			}
		}

		public bool HasValidCues
		{
			get
			{
				return true;
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public bool IsMedialess
		{
			get
			{
				return false;
			}
		}

		public void SetClippedCueIn(long clippedCueIn)
		{
			throw new NotImplementedException();
		}

		public void SetClippedCueOut(long clippedCueOut)
		{
			throw new NotImplementedException();
		}
		#endregion

		#region IPlaylistSector methods
		public IPlaylistSection ParentPlaylistSection
		{
			get
			{
				return (IPlaylistSection)m_parent;
			}
		}

		/// <summary>
		/// Null, since there is no wrapped item; callers reaching through PresenterItem must handle
		/// that.
		/// </summary>
		public IPresenterItem PresenterItem
		{
			get
			{
				return null;
			}
		}

		// record index in the parent playlist as additional cached information.
		public int IndexInParentPlaylist
		{
			get
			{
				return m_indexInParentPlaylist;
			}

			set
			{
				m_indexInParentPlaylist = value;
				this.RaisePropertyChanged("IndexInParentPlaylist");
			}
		}

		/// <summary>
		/// Never playable; the setter ignores its value.
		/// </summary>
		public virtual bool IsPlayable
		{
			get
			{
				return false;
			}
			set
			{
			}
		}
		#endregion

		#region members
		StaticPlaylistItemBasic m_staticPlaylistItemBasic;
		long m_id;
		int m_indexInParentPlaylist;
		#endregion
	}
}
