using Renmevik.Model.Presenter;

namespace Renmevik.ViewModel.Presenter
{    
    /// <summary>
    /// Web segment view model whose current segment is tracked apart from the local one.
    /// </summary>
    public class WebPISegmentViewModel : PISegmentViewModel
    {
        
        #region CurrentSegment Property

        private static PISegmentViewModel s_currentPISegment;
        public static event CurrentSegmentChangedHandler CurrentSegmentChanged;

        #endregion

        #region IAggregatedObject interface impl.

        /// <summary>
        /// When overridden and implemented by a subclass, it creates an object
        /// of the corresponding type.
        /// </summary>
        /// <returns>A new instance of an object where there is no sharing of
        /// state with another object.</returns>
        public override Renmevik.Common.IAggregatedObject Clone()
        {
            PISegmentViewModel newViewModel = new WebPISegmentViewModel();

            return newViewModel;
        }

        #endregion

        #region Static Properties
        public static PISegmentViewModel CurrentSegment
        {
            get
            {
                return s_currentPISegment;
            }
            private set
            {
                // Skipping same-instance assignments keeps CurrentSegmentChanged from firing on
                // repeats.
                if (s_currentPISegment == value)
                    return;

                s_currentPISegment = value;

                if (CurrentSegmentChanged != null)
                    CurrentSegmentChanged();
            }
        }

        #endregion

        #region Base Class Virtual method overrides

        /// <summary>
        /// If set to true, sets IsCurrent to false on old current IPresenterItemSector,
        /// and sets the new current
        /// </summary>
        public override bool IsCurrent2
        {            
            get
            {
                return base.IsCurrent2;
            }

            set
            {
                base.IsCurrent2 = value;

                // At most one web segment is current at a time; clearing one leaves CurrentSegment
                // pointing at it.
                if (value)
                {
                    if (CurrentSegment != null && CurrentSegment != this)
                        CurrentSegment.IsCurrent2 = false;
                    CurrentSegment = this;
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Local segment view model with its own static current segment.
    /// </summary>
    public class LocalPISegmentViewModel : PISegmentViewModel
    {

        #region CurrentSegment Property

        private static PISegmentViewModel s_currentPISegment;
        public static event CurrentSegmentChangedHandler CurrentSegmentChanged;

        #endregion

        #region IAggregatedObject interface impl.

        /// <summary>
        /// When overridden and implemented by a subclass, it creates an object
        /// of the corresponding type.
        /// </summary>
        /// <returns>A new instance of an object where there is no sharing of
        /// state with another object.</returns>
        public override Renmevik.Common.IAggregatedObject Clone()
        {
            PISegmentViewModel newViewModel = new LocalPISegmentViewModel();
            return newViewModel;
        }

        #endregion

        #region Static Properties
        public static PISegmentViewModel CurrentSegment
        {
            get
            {
                return s_currentPISegment;
            }
            private set
            {
                if (s_currentPISegment == value)
                    return;

                s_currentPISegment = value;

                if (CurrentSegmentChanged != null)
                    CurrentSegmentChanged();
            }
        }

        #endregion

        #region Base Class Virtual method overrides

        /// <summary>
        /// If set to true, sets IsCurrent to false on old current IPresenterItemSector,
        /// and sets the new current
        /// </summary>
        public override bool IsCurrent2
        {
            get
            {
                return base.IsCurrent2;
            }

            set
            {
                base.IsCurrent2 = value;

                // The previous current segment is demoted; false does not reach this branch, so
                // there is no recursion.
                if (value)
                {
                    if (CurrentSegment != null && CurrentSegment != this)
                        CurrentSegment.IsCurrent2 = false;
                    CurrentSegment = this;
                }
            }
        }

        #endregion
    }
}
