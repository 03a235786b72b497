/*
 * Declares the contract for a static playlist sector, combining the playlist sector, state,
 * change-notification, multi-view drawing and persistence interfaces, and adding only one settable
 * reference.
 */
#region Using directives

using System;
using System.ComponentModel;
using Renmevik.Library.Base;
using Renmevik.Model.Drawing;
using Renmevik.Model.Session;

#endregion Using directives

namespace Renmevik.Model.Presenter
{
    #region Interface IStaticPlaylistSector

    /// <summary>
    /// Interface definition for a static playlist sector
    /// </summary>
    public interface IStaticPlaylistSector :
        IPlaylistSector,
        ICloneable,
        IPresenterItemState,
        INotifyPropertyChanged,
        IPresenterItemSector,
        IMultiViewDrawingDocumentOwner,
        IPresenterItemPersist
	{
        /// <summary>
        /// The only member this interface adds beyond its inherited ones, and it can be reassigned
        /// as well as read.
        /// </summary>
        DCPReference OriginalReference
        {
            get;
            set;
        }
    }

    #endregion Interface IStaticPlaylistSector

}
