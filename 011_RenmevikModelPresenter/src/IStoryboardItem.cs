#region Using directives

using System;
using System.ComponentModel;

using Renmevik.Library.Base;
using Renmevik.Model.Drawing;
using Renmevik.Model.Session;

#endregion Using directives

namespace Renmevik.Model.Presenter
{
    #region interface IStoryboardItem

    /// <summary>
    /// Interface definition for a story board item
    /// </summary>
	public interface IStoryboardItem : 
        IPresenterItem, 
        ICloneable,
        IPresenterItemState,
        INotifyPropertyChanged,
        IPresenterItemSection, 
        IMultiViewDrawingDocumentOwner,
        IPresenterItemPersist
	{
        /// <summary>
        /// The storyboard that owns this item. The section-level ParentDocument is also inherited
        /// through IPresenterItemSection.
        /// </summary>
        IStoryboard ParentStoryboard
        {
            get;
        }

        /// <summary>
        /// Gets the sectors that this storyboard item is based on
        /// </summary>
        System.Collections.ObjectModel.ReadOnlyObservableCollection<IStoryboardSector> StoryboardSectorList
        {
            get;
        }

		/// <summary>
		/// Node in the drawing model that pairs with this presenter-level item. Both must describe
		/// the same item.
		/// </summary>
		Renmevik.Model.Drawing.IStoryboardItem StoryboardItemNode
		{
			get;
		}

    }

    #endregion interface IStoryboardItem

}
