/*
 * Declares the contract for a storyboard sector: a sector-like presenter item that exposes
 * read-only links to its storyboard item, a presenter item and a sector node.
 */
#region Using directives

using System;
using System.ComponentModel;

using Renmevik.Library.Base;
using Renmevik.Model.Drawing;

#endregion Using directives

namespace Renmevik.Model.Presenter
{
    #region Interface IStoryboardSector

    /// <summary>
    /// Interface definition for a story board sector
    /// </summary>
	public interface IStoryboardSector :
        IPresenterItem, 
        ICloneable,
        IPresenterItemState,
        INotifyPropertyChanged,
        IPresenterItemSector, 
        IMultiViewDrawingDocumentOwner,
        IPresenterItemPersist
	{
        /// <summary>
        /// Back link matching IStoryboardItem.StoryboardSectorList, which holds sectors of this
        /// type.
        /// </summary>
        IStoryboardItem ParentStoryboardItem
        {
            get;
        }

        IPresenterItem PresenterItem
        {
            get;
        }

		ISectorNode SectorNode
		{
			get;
		}

    }

    #endregion Interface IStoryboardSector
}
