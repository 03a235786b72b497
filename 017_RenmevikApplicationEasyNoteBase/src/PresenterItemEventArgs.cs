/*
 * Event data pairing a presenter item with an integer index; both are set once by the constructor
 * and cannot be changed afterwards.
 */
using Renmevik.Model.Presenter;
using System;

namespace Renmevik.Application.EasyNote.Base
{
    public class PresenterItemEventArgs : EventArgs
    {
        #region Constructor
        public PresenterItemEventArgs(IPresenterItem presenterItem, int index)
        {
            this.PresenterItem = presenterItem;
            this.Index = index;
        }
        #endregion

        #region Properties
        public IPresenterItem PresenterItem
        {
            get;
            private set;
        }

        /// <summary>
        /// Stored as given; the constructor does not check its range.
        /// </summary>
        public int Index
        { 
            get; 
            private set;
        }
        #endregion
    }
}
