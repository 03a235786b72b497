#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Renmevik.Library.Base;
using Renmevik.Model.Drawing;
using Renmevik.Library.Web;
using Renmevik.Model.Tagging;
using System.Collections.ObjectModel;
using Renmevik.Model.Session;

#endregion Using directives

namespace Renmevik.Model.Presenter
{
	// Section view requirements
	public delegate void SectionViewPropertyChangedHandler(IPresenterItemSection sender, int viewIndex, string propertyName);

	/// <summary>
	/// Per-view data a section keeps for one view index. GetSectionView returns it, and
	/// SectionViewMap pairs it with that index.
	/// </summary>
	public interface SectionView
	{
		int ViewIndex
		{
			get;
			set;
		}

		int TrackId
		{
			get;
			set;
		}

		MediaProperties MediaProperties
		{
			get;
			set;
		}

		string MediaPath
		{
			get;
			set;
		}

		string PreviewPath
		{
			get;
			set;
		}

		string PDPreviewPath
		{
			get;
			set;
		}

		/// <summary>
		/// SyncOffset, CueIn and CueOut are stored per view, separate from the section's own CueIn
		/// and CueOut. Views of one section can therefore differ in offset and range.
		/// </summary>
		long SyncOffset
		{
			get;
			set;
		}

		long CueIn
		{
			get;
			set;
		}

		long CueOut
		{
			get;
			set;
		}
		
		/// <summary>
		/// Settable per view, while the section-level IsMedialess is read-only.
		/// </summary>
		bool IsMedialess
		{
			get;
			set;
		}
		
		Renmevik.Model.Drawing.IDocument DrawingDocument
		{
			get;
			set;
		}

        string ThumbnailPath
        {
            get;
            set;
        }
	}    

    /// <summary>
    /// The interface definition for the Presenter Item section
    /// </summary>
    public interface IPresenterItemSection : IPresenterItem,
    ICloneable,
    IPresenterItemState,
    INotifyPropertyChanged,
    IMultiViewDrawingDocumentOwner
    {
        /// <summary>
        /// Carries the view index because PropertyChanged from INotifyPropertyChanged cannot say
        /// which view a change belongs to.
        /// </summary>
        event SectionViewPropertyChangedHandler ViewPropertyChanged;

        /// <summary>
        /// Gets the document that this section is part of
        /// </summary>
        IPresenterItemDocument ParentDocument
        {
            get;
        }    

        /// <summary>
        /// Gets this section's sectors
        /// </summary>
        ReadOnlyObservableCollection<IPresenterItemSector> SectorList
        {
            get;
        }

        /// <summary>
        /// Gets or sets this section's media properties
        /// </summary>
        MediaProperties MediaProperties
        {
            get;
            set;
        }

        /// <summary>
        /// Pair "ViewIndex vs. SectionView" for a section.
        /// If the section is a segment, the map is automatically managed.
        /// If the section is a scene, the map is managed by the presenter item document.
        /// </summary>
        SectionViewMap SectionViewMap
        {
            get;
        }

        /// <summary>
        /// Looks the view up by its index in SectionViewMap rather than by position in a list.
        /// </summary>
        SectionView GetSectionView(int viewIndex);

        /// <summary>
        /// inform section to check its views list 
        /// </summary>
        void InvalidateSectionViewMap();

        /// <summary>
        /// Gets or sets the section's cue in value
        /// </summary>
        long CueIn
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the section's cue out value
        /// </summary>
        long CueOut
        {
            get;
            set;
        }

        /// <summary>
        /// Read-only on the section. Only the SectionView entries expose a setter for this flag.
        /// </summary>
        bool IsMedialess
        {
            get;
        }


        /// <summary>
        /// Moves sector to its correct position
        /// </summary>
        /// <param name="sector">The sector to move</param>
        void RepositionSector(IPresenterItemSector sector);

        /// <summary>
        /// Returns the insertion index in this section sector collection for a sector starting at the given
        /// position
        /// </summary>
        /// <param name="position">Sector's start position</param>
        /// <returns>Returns the insertion index in this section sector collection for a sector starting at the
        /// position specified</returns>
        int GetSectorInsertionIndexFromPosition(long position);

        /// <summary>
        /// Returns the insertion index in the sector list for a sector starting at the given
        /// position
        /// </summary>
        /// <param name="sectorList">Sector list</param>
        /// <param name="position">Sector's start position</param>
        /// <returns>Returns the insertion index in the specified sector list for a sector starting at the
        /// position specified</returns>
        int GetSectorInsertionIndexFromPosition(IList<IPresenterItemSector> sectorList, long position);


        /// <summary>
        /// Clips sectors exceeding current cues
        /// </summary>
        void ClipSectors();

        /// <summary>
        /// Clips the given sector exceeding current cues
        /// </summary>
        /// <param name="sector">Sector to check</param>
        void ClipSector(IPresenterItemSector sector);

        /// <summary>
        /// Sets the section's temporary clipped cue in value
        /// </summary>
        /// <param name="clippedCueIn">Cue in value</param>
        void SetClippedCueIn(long clippedCueIn);

        /// <summary>
        /// Sets the section's temporary clipped cue out value
        /// </summary>
        /// <param name="clippedCueOut">Cue out value</param>
        void SetClippedCueOut(long clippedCueOut);
    }
}
