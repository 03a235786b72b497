#region Using directives

using System;

using Renmevik.Library.Base;
using System.ComponentModel;
using Renmevik.Model.Drawing;
using System.Collections.ObjectModel;
using Renmevik.Model.Session;

#endregion Using directives

namespace Renmevik.Model.Presenter
{
    #region interface IStoryboardBase

    /// <summary>
    /// Base shared by storyboards. The persisted form is IStoryboard.
    /// </summary>
    public interface IStoryboardBase :
        IPresenterItem,
        ICloneable,
        IPresenterItemState,
        INotifyPropertyChanged,
        IPresenterItemDocument
    {
        /// <summary>
        /// Gets the story board items contained in this story board
        /// </summary>
        ReadOnlyObservableCollection<IStoryboardItem> StoryboardItemList
        {
            get;
        }

		/// <summary>
		/// Gets the storyboard DOM in charge of composing the resulting storyboard
		/// </summary>
		Renmevik.Model.Drawing.IStoryboard StoryboardNode
		{
			get;
		}
    }

    #endregion interface IStoryboardBase

    #region interface IStoryboard

    /// <summary>
    /// Interface definition for a story board
    /// </summary>
    public interface IStoryboard :
        IStoryboardBase,
        IPresenterItemPersist
    {
        /// <summary>
        /// The match this storyboard belongs to.
        /// </summary>
        IPresenterItemMatch PresenterItemContainer
        {
            get;
        }
    }

    #endregion interface IStoryboard
}
