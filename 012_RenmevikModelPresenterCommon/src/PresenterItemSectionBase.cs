/*
 * Raises per-view property change notices for presenter items that implement
 * IPresenterItemSection. Both protected raise methods check the interface and copy the
 * ViewPropertyChanged delegate. They send each notice through one private helper that runs the
 * handler directly when there is no dispatcher or the caller already has its thread, and queues it
 * with BeginInvoke otherwise. Only a "Thumbnail" change is also raised as an ordinary property
 * change.
 */
using System;
using Renmevik.Common;
using Renmevik.Library.Base;
using Renmevik.Model.Drawing;
using Renmevik.Model.Presenter;
using Renmevik.Model.Session;

namespace Renmevik.Model.PresenterCommon
{
    /// <summary>
    /// A base class for IPresenterItemSection items.
    /// </summary>
    public abstract class PresenterItemSectionBase : PresenterItemBase
    {
        public event SectionViewPropertyChangedHandler ViewPropertyChanged;

        #region Protected Methods

        /// <summary>
        /// Raise ViewPropertyChanged for non multiview, propagate to RaisePropertyChanged if needed
        /// </summary>
        /// <param name="viewIndex"></param>
        /// <param name="propertyName"></param>
        protected void RaiseViewPropertyChanged(int viewIndex, string propertyName)
        {
            var thisAsSection = this as IPresenterItemSection;
            if (thisAsSection == null)
            {
                // A subclass that does not implement IPresenterItemSection cannot use this method;
                // the cast result is the sender handlers receive.
                throw new NotImplementedException();
            }
            // Copying the delegate stops a handler that unsubscribes after the null check from
            // causing a null call.
            var viewPropertyChanged = ViewPropertyChanged;
            if (viewPropertyChanged != null)
            {
                var dispatcher = Dispatcher;
                RaiseViewPropertyChangedOnUIThread(dispatcher,
                    viewPropertyChanged,
                    thisAsSection,
                    viewIndex,
                    propertyName);
            }
            // For example, (0, "Thumbnail") raises both notices, while (2, "Thumbnail") and (0,
            // "Title") raise only the view notice. This runs even with no view subscribers.
            if (viewIndex == 0
                    && propertyName == "Thumbnail")
            {
                RaisePropertyChanged(propertyName);
            }
        }


        /// <summary>
        /// Raise ViewPropertyChanged on All Views, propagate to RaisePropertyChanged if needed
        /// </summary>
        /// <param name="propertyName"></param>
        protected void RaiseAllViewPropertyChanged(string propertyName)
        {
            var thisAsSection = this as IPresenterItemSection;
            if (thisAsSection == null)
            {
                throw new NotImplementedException();
            }

            var viewPropertyChanged = ViewPropertyChanged;
            var dispatcher = Dispatcher;

            if (viewPropertyChanged != null)
            {
                // ViewIndices is read only when someone listens. An empty set sends no view
                // notice, and the dispatcher read above serves every index.
                var viewIndices = thisAsSection.ViewIndices;
                foreach (var viewIndex in viewIndices)
                {
                    RaiseViewPropertyChangedOnUIThread(dispatcher,
                        viewPropertyChanged,
                        thisAsSection,
                        viewIndex,
                        propertyName);
                }
            }
            // Raised once, however many view indices there are.
            if (propertyName == "Thumbnail")
            {
                RaisePropertyChanged(propertyName);
            }
        }

        #endregion

        #region Private Methods

        private void RaiseViewPropertyChangedOnUIThread(
            IExtendedDispatcher dispatcher,
            SectionViewPropertyChangedHandler viewPropertyChanged,
            IPresenterItemSection thisAsSection,
            int viewIndex,
            string propertyName)
        {
            if (dispatcher != null)
            {
                if (dispatcher.CheckAccess())
                {
                    viewPropertyChanged(thisAsSection,
                        viewIndex,
                        propertyName);
                }
                else
                {
                    // Queued asynchronously, so the handler may run after the caller returns and
                    // after the plain PropertyChanged raised there.
                    dispatcher.BeginInvoke(viewPropertyChanged,
                        thisAsSection,
                        viewIndex,
                        propertyName);
                }
            }
            else
            {
                // With no dispatcher, the handler runs synchronously on the calling thread.
                viewPropertyChanged(thisAsSection,
                    viewIndex,
                    propertyName);
            }
        }

        #endregion Private Methods
    }
}
