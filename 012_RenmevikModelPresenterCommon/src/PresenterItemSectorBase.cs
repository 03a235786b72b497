/*
 * Mirrors PresenterItemSectionBase for items implementing IPresenterItemSector, using
 * SectorViewPropertyChangedHandler instead of the section handler type. The single-view and
 * all-view raise methods hand the copied ViewPropertyChanged delegate to a private helper. That
 * helper calls the delegate inline when no dispatcher exists or the current thread has access, and
 * posts it through BeginInvoke otherwise. A "Thumbnail" change also raises the ordinary
 * PropertyChanged event: only for view 0 in the single-view method, and once in the all-view
 * method.
 */
using System;
using Renmevik.Common;

namespace Renmevik.Model.PresenterCommon
{
    using Renmevik.Library.Base;
    using Renmevik.Model.Drawing;
    using Renmevik.Model.Presenter;
    using Renmevik.Model.Session;

    /// <summary>
    /// A base class for PresenterItemSector items.
    /// </summary>
    public abstract class PresenterItemSectorBase : PresenterItemBase
    {
        public event SectorViewPropertyChangedHandler ViewPropertyChanged;

        #region Protected Methods

        /// <summary>
        /// Raise ViewPropertyChanged, propagate to RaisePropertyChanged if needed
        /// </summary>
        /// <param name="viewIndex"></param>
        /// <param name="propertyName"></param>
        protected void RaiseViewPropertyChanged(int viewIndex, string propertyName)
        {
            var thisAsSector = this as IPresenterItemSector;
            if (thisAsSector == null)
            {
                // Subclasses must implement IPresenterItemSector to use this, since the cast
                // result is the sender given to handlers.
                throw new NotImplementedException();
            }
            // The local copy prevents a null call if the last handler unsubscribes between the
            // check and the call.
            var viewPropertyChanged = ViewPropertyChanged;
            if (viewPropertyChanged != null)
            {
                var dispatcher = Dispatcher;
                RaiseViewPropertyChangedOnUIThread(dispatcher,
                    viewPropertyChanged,
                    thisAsSector,
                    viewIndex,
                    propertyName);
            }

            // For example, (0, "Thumbnail") yields both notices while (1, "Thumbnail") yields only
            // the view notice. This check does not depend on subscribers.
            if (viewIndex == 0 && (propertyName == "Thumbnail"))
            {
                RaisePropertyChanged(propertyName);
            }
        }

        /// <summary>
        /// Raise ViewPropertyChanged On All Views, propagate to RaisePropertyChanged if needed
        /// </summary>
        /// <param name="propertyName"></param>
        protected void RaiseAllViewPropertyChanged(string propertyName)
        {
            var thisAsSector = this as IPresenterItemSector;
            if (thisAsSector == null)
            {
                throw new NotImplementedException();
            }

            var viewPropertyChanged = ViewPropertyChanged;
            var dispatcher = Dispatcher;
            if (viewPropertyChanged != null)
            {
                // Each index gets one notice through the same dispatcher; an empty index set sends
                // none.
                var viewIndices = thisAsSector.ViewIndices;
                foreach (var viewIndex in viewIndices)
                {
                    RaiseViewPropertyChangedOnUIThread(dispatcher,
                        viewPropertyChanged,
                        thisAsSector,
                        viewIndex,
                        propertyName);
                }
            }

            if (propertyName == "Thumbnail")
            {
                RaisePropertyChanged(propertyName);
            }
        }

        #endregion

        #region Private Methods

        private void RaiseViewPropertyChangedOnUIThread(
            IExtendedDispatcher dispatcher,
            SectorViewPropertyChangedHandler viewPropertyChanged,
            IPresenterItemSector thisAsSector,
            int viewIndex,
            string propertyName)
        {
            if (dispatcher != null)
            {
                if (dispatcher.CheckAccess())
                {
                    viewPropertyChanged(thisAsSector,
                        viewIndex,
                        propertyName);
                }
                else
                {
                    // Posting returns at once, so handlers on other threads see the change later
                    // than the caller.
                    dispatcher.BeginInvoke(viewPropertyChanged,
                        thisAsSector,
                        viewIndex,
                        propertyName);
                }
            }
            else
            {
                viewPropertyChanged(thisAsSector,
                    viewIndex,
                    propertyName);
            }
        }

        #endregion Private Methods
    }
}
