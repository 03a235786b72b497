/*
 * Provides a placeholder playlist section with no media. Its getters return fixed values: an empty
 * name, the Empty state, a cue-in of zero and a cue-out of DefaultDuration. Its mutable content is
 * limited to the sectors added through AddChild, a per-view map of drawing documents, media
 * properties, and a section view map created on first use. Each added sector goes into two
 * observable collections, each exposed only through a read-only wrapper, so callers see additions
 * but cannot change the lists directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;

using Renmevik.Library.Base;
using Renmevik.Model.Drawing;
using IDocument = Renmevik.Model.Drawing.IDocument;
using Renmevik.Model.Presenter;
using DCPReference = Renmevik.Library.Base.DCPReference;

namespace Renmevik.Model.PresenterCommon
{
  public class PIEmptyPlaylistSection : PresenterItemSectionBase, IPlaylistSection, IPresenterItemSection, IMultiViewDrawingDocumentOwner
  {
    #region Constants

    public const long DefaultDuration = 10000000; // 10 Mticks = 1 second

    #endregion

    #region Member Variables

    /// <summary>
    /// Keyed by view index. Entries are created on demand by GetViewDrawingDocument or replaced by
    /// SetViewDrawingDocument, and live only in this object.
    /// </summary>
    private Dictionary<int, IDocument> m_tempDrawingDocumentMap;

    private long m_id;
    private MediaProperties m_mediaProperties;

    /// <summary>
    /// AddChild appends each sector to both lists in the same order, so the same index refers to
    /// the same item in SectorList and PlaylistSectorList.
    /// </summary>
    protected ObservableCollection<IPlaylistSector> m_playlistSectors;
    protected ReadOnlyObservableCollection<IPlaylistSector> m_readOnlyPlaylistSectors;

    protected ObservableCollection<IPresenterItemSector> m_sectors;
    protected ReadOnlyObservableCollection<IPresenterItemSector> m_readOnlySectors;

    private SectionViewMap m_sectionViewMap;

    #endregion

    #region Constructors
    public PIEmptyPlaylistSection(long id)
    {
      m_id = id;
      m_playlistSectors = new ObservableCollection<IPlaylistSector>();
      // Each wrapper is created once over its live collection, so later additions show through it.
      m_readOnlyPlaylistSectors = new ReadOnlyObservableCollection<IPlaylistSector>(m_playlistSectors);

      m_sectors = new ObservableCollection<IPresenterItemSector>();
      m_readOnlySectors = new ReadOnlyObservableCollection<IPresenterItemSector>(m_sectors);

      m_tempDrawingDocumentMap = new Dictionary<int, IDocument>();
    }

    #endregion

    #region ICloneable methods

    public object Clone()
    {
      throw new NotImplementedException();
    }

    #endregion

    #region IPresenterItemState methods

    public PresenterItemStateEnum State
    {
        get{ return PresenterItemStateEnum.Empty; }
    }

    public bool IsUpdatingData
    {
      get { return false; }
    }


    #endregion

    #region IMultiViewDrawingDocumentOwner methods
    /// <summary>
    /// Returns true for any index; this matches GetViewDrawingDocument, which creates a document
    /// for any index on demand.
    /// </summary>
    public bool HasViewDrawingDocument(int viewIndex)
    {
      // All mono-segment containers always have a view drawing doc for each view
      return true;
    }

    /// <summary>
    /// Must always succeed; returns a document (and creates it if it has not been created
    /// yet)
    /// </summary>
    public IDocument GetViewDrawingDocument(int viewIndex)
    {
      IDocument document;
      // For example, the first call with viewIndex 2 creates and stores a Document, and every
      // later call with 2 returns that same instance.
      if (!m_tempDrawingDocumentMap.TryGetValue(viewIndex, out document))
      {
        // Create it
        document = new Drawing.Document();
        m_tempDrawingDocumentMap.Add(viewIndex, document);
      }
      return document;
    }

    public void SetViewDrawingDocument(int viewIndex, IDocument document)
    {
      // Adds or replaces the entry. Storing null makes later GetViewDrawingDocument calls for that
      // index return null instead of creating a document.
      m_tempDrawingDocumentMap[viewIndex] = document;
    }

    #endregion

    #region IContainer methods

    public int GetChildCount()
    {
      return m_sectors.Count;
    }

    public IPresenterItem GetChild(int index)
    {
      // An out-of-range index returns null rather than throwing.
      if (index < 0 || index >= m_sectors.Count)
      {
        return null;
      }

      return m_sectors[index];
    }

    // Animation planning editor not supported yet, so no change on readonly playlist sector
    public void AddChild(IPresenterItem item)
    {
      IPlaylistSector playlistSector = item as IPlaylistSector;
      if (playlistSector == null)
      {
        throw new PresenterModelException("PIPlaylistSection.AddChild: PIPlaylistSector expected");
      }

      if (item.Parent != null)
      {
        throw new PresenterModelException("PIPlaylistSection.AddChild: item.Parent != null");
      }

      // A sector without a reference gets a copy of this section's reference, with SegmentId set
      // to the sector's own Id.
      if (item.ContentReference == null)
      {
        item.ContentReference = new DCPReference(ContentReference);
        item.ContentReference.SegmentId = ((IPresenterItem)playlistSector).Id;
      }

      // The parent is set before the sector is added to the lists and announced, so handlers of
      // the add notification see the parent link.
      item.Parent = this;

      m_playlistSectors.Add(playlistSector);
      m_sectors.Add((IPresenterItemSector)playlistSector);

      NotifyPresenterItemAddedNoCache(item);
    }

    /// <summary>
    /// Index based methods are not supported by segment container
    /// </summary>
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

    public void AddChild(IPresenterItem child, bool updateDB)
    {
      throw new NotImplementedException();
    }

    public bool RemoveChild(IPresenterItem child, bool updateDB)
    {
      throw new NotImplementedException();
    }

    public bool MoveChild(IPresenterItem child, int newIndex, bool updateDB)
    {
      throw new NotImplementedException();
    }

    public void InvalidateData(PresenterItemInvalidateEnum invalidateFlags)
    {
      throw new NotImplementedException();
    }

    #endregion

    #region IPresenterItem methods

    public long Id
    {
      get { return m_id; }
      set { throw new NotImplementedException(); }
    }

    public string Name
    {
      get { return string.Empty; }
      set { throw new NotImplementedException(); }
    }

    public string Description
    {
      get { return string.Empty; }
      set { throw new NotImplementedException(); }
    }

    public string Thumbnail
    {
      get { return null; }
      set { throw new NotImplementedException(); }
    }

    public DateTime CreatedDate
    {
      // Computed on each read, so two reads return different times.
      get { return DateTime.UtcNow; }
    }

    public DateTime ModifiedDate
    {
      get { return DateTime.UtcNow; }
      set { throw new NotImplementedException(); }
    }

    public Library.Base.KeywordList KeywordList
    {
      get { return null; }
      set { throw new NotImplementedException(); }
    }

    public bool IsKeywordListNull
    {
      get { return true; }
    }

    public IPresenterItemDocument ParentDocument
    {
      // A null parent yields null; a parent that is not an IPresenterItemDocument makes the cast
      // throw InvalidCastException.
      get { return (IPresenterItemDocument)m_parent; }
    }
    #endregion

    #region IPresenterItemSection methods

    public ReadOnlyObservableCollection<IPresenterItemSector> SectorList
    {
      get { return m_readOnlySectors; }
    }

    public MediaProperties MediaProperties
    {
      get
      {
        // The defaults are built on the first read. Assigning null through the setter makes the
        // next read rebuild them.
        if (m_mediaProperties == null)
        {
          m_mediaProperties = new MediaProperties
          {
            Duration = 0,
            AverageTimePerFrame = DefaultDuration,
            Width = 16,
            Height = 9,
            PixelAspectRatio = 1.0
          };
        }

        return m_mediaProperties;
      }
      set { m_mediaProperties = value; }
    }

    /// <summary>
    /// One shared empty array, returned by every instance.
    /// </summary>
    private static int[] g_viewIndices0 = new int[0];
    public int[] ViewIndices
    {
      get { return g_viewIndices0; }
    }

    public SectionViewMap SectionViewMap
    {
      get
      {
        if (m_sectionViewMap == null)
        {
          m_sectionViewMap = new SectionViewMap();
        }
        return m_sectionViewMap;
      }
    }

    /// <summary>
    /// Reading SectionViewMap creates the map if needed. Any index not present in it returns null.
    /// </summary>
    public SectionView GetSectionView(int viewIndex)
    {
      // Initialize section view if it has not been done yet
      var sectionViewMap = SectionViewMap;

      SectionView sectionView;
      if (sectionViewMap.TryGetValue(viewIndex, out sectionView))
      {
        return sectionView;
      }

      return null;
    }

    public void InvalidateSectionViewMap()
    {
    }

    #endregion

    #region IPresenterItemMedialessSection methods

    /// <summary>
    /// The setter discards its value, so CueIn stays 0 and CueOut stays DefaultDuration.
    /// </summary>
    public long CueIn
    {
      get { return 0; }
      set { }
    }

    public long CueOut
    {
      get { return DefaultDuration; }
      set { }
    }

    public bool IsMedialess
    {
      get { return false; }
    }

    #endregion

    #region IPresenterItemMonoSegmentSection methods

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

    #region IPlaylistSection methods

    public IPlaylistBase ParentPlaylist
    {
      // Casts the same m_parent as ParentDocument, so the parent must fit whichever of these
      // properties a caller reads.
      get { return (IPlaylistBase)m_parent; }
    }

    public ReadOnlyObservableCollection<IPlaylistSector> PlaylistSectorList
    {
      get { return m_readOnlyPlaylistSectors; }
    }

    /// <summary>
    /// Kept to be compatible with session model
    /// </summary>
    public IPresenterItemScene Scene
    {
      // Returns null for every instance.
      get { return null; }
    }

    #endregion
  }
}
