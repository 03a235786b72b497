#region Using directives

using Renmevik.Library.Base;
using Renmevik.Model.Drawing;
using Renmevik.Library.Web;
using Renmevik.Model.Session;
using System;
using System.ComponentModel;
using Renmevik.Model.Tagging;
using System.Runtime.CompilerServices;

#endregion Using directives

namespace Renmevik.Model.Presenter
{
	// Sector view requirements
	public delegate void SectorViewPropertyChangedHandler(IPresenterItemSector sender, int viewIndex, string propertyName);

    /// <summary>
    /// Common interface definition for Presenter Item sector
    /// </summary>
	public interface IPresenterItemSector :
		IPresenterItem, 
		ICloneable,
		IPresenterItemState,
		INotifyPropertyChanged,
		IMultiViewDrawingDocumentOwner
	{
		/// <summary>
		/// Per-view counterpart of PropertyChanged. Listeners get the view index along with the
		/// property name.
		/// </summary>
		event SectorViewPropertyChangedHandler ViewPropertyChanged;

		/// <summary>
		/// Parent Section
		/// </summary>
		IPresenterItemSection ParentSection
		{
			get;
		}

        /// <summary>
        /// Takes the set of view indices to create, in the same numbering the parent section uses
        /// for its views.
        /// </summary>
        void CreateViews( int[] viewIndices );

		/// <summary>
		/// Gets or sets the sector's cue in value
		/// </summary>
		long CueIn
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the sector's cue out value
		/// </summary>
		long CueOut
		{
			get;
			set;
		}

        /// <summary>
        /// Gets the duration
        /// </summary>
        long Duration
        {
            get;
        }
        
        /// <summary>
        /// Gets or sets the sector's presentation duration
        /// </summary>
        long PresentationDuration
        {
            // Settable on its own, unlike Duration, so the time a sector is presented can differ
            // from its cue span.
            get;
            set;
        }

        /// <summary>
        /// Gets a bool indicating if this sector has a valid duration
        /// </summary>
        bool IsDurationNotZero
        {
            // Exposed as a flag so callers can skip zero-length sectors without comparing the cues
            // themselves.
            get;
        }

        /// <summary>
        /// Gets or sets if sector cues are valid (i.e sector deos not exceed section limits)
        /// </summary>
        bool HasValidCues
        {
            // Settable so the owning section can mark a sector whose cues exceed its limits, as
            // ClipSector checks.
            get;
            set;
        }
        
        /// <summary>
        /// Gets a bool indicating if this sector does not contain animation
        /// </summary>
        bool IsMedialess
        {
            get;
        }

        /// <summary>
        /// Gets or sets a bool indicating if this sector is playable
        /// </summary>
        bool IsPlayable
        {
            get;
            set;
        }

		/// <summary>
		/// Sets the sector's temporary clipped cue in value
		/// </summary>
		/// <param name="clippedCueIn">Cue in value</param>
		void SetClippedCueIn(long clippedCueIn);

		/// <summary>
		/// Sets the sector's temporary clipped cue out value
		/// </summary>
		/// <param name="clippedCueOut">Cue out value</param>
		void SetClippedCueOut(long clippedCueOut);
	}
}
