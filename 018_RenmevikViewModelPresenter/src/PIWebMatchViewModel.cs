/*
 * Provides the web and local variants of the match view model, which differ in how they decide
 * edit and delete rights and in which static "current match" slot they use. Setting IsCurrent2 to
 * true on an instance clears the flag on the previous current match of the same variant, records
 * the instance as current and raises that variant's CurrentMatchChanged event. Clone returns a
 * fresh, empty instance of the same variant, with no match until InitAggregate is called on it.
 */
using Renmevik.Common;
using Renmevik.Model;
using Renmevik.Model.Presenter;
using Renmevik.Model.Session;

namespace Renmevik.ViewModel.Presenter
{    
    public class WebPIMatchViewModel : PIMatchViewModel
    {
        #region IsCurrentMatch Property

        /// <summary>
        /// Static, so one current match is shared by all web instances; the local class keeps its
        /// own separate slot.
        /// </summary>
        private static PIMatchViewModel s_currentPIMatch;
        public static event CurrentMatchChangedHandler CurrentMatchChanged;

        #endregion

        #region IAggregatedObject interface impl.

        /// <summary>
        /// No state is copied; the match and its event hooks are attached later through the base
        /// InitAggregate.
        /// </summary>
        public override IAggregatedObject Clone()
        {
            PIMatchViewModel newViewModel = new WebPIMatchViewModel();
            return newViewModel;
        }

        #endregion  

        #region Static Properties

        public static PIMatchViewModel CurrentMatch
        {
            get
            {
                return s_currentPIMatch;
            }
            // Private, so only the IsCurrent2 setter changes it; the identity check means marking
            // the same instance current twice raises CurrentMatchChanged once.
            private set
            {
                if (s_currentPIMatch == value)
                    return;

                s_currentPIMatch = value;

                // The event is null when nothing has subscribed, hence the check before invoking
                // it.
                if (CurrentMatchChanged != null)
                    CurrentMatchChanged();
                
            }
        }

        #endregion

        #region Base Class Virtual method overrides

        public override bool IsCurrent2
        {

            get
            {
                return base.IsCurrent2;
            }

            set
            {
                // The base setter stores the flag and notifies first; the single-current rule is
                // applied afterwards and only for true, so setting false leaves CurrentMatch
                // unchanged.
                base.IsCurrent2 = value;

                if (value)
                {
                    // Example: A is current and B is set true; A.IsCurrent2 becomes false (its
                    // setter does nothing more for false), then CurrentMatch becomes B and the
                    // event fires.
                    if (CurrentMatch != null && CurrentMatch != this)
                        CurrentMatch.IsCurrent2 = false;
                    CurrentMatch = this;
                }
            }
        }

        public override bool CanEditMatch
        {
            get
            {
                // Short-circuit evaluation lets each null test guard the next access; the result
                // is false when offline, not editable, or without a parent collection or user
                // bond.
                return Match != null &&
					Match.PresenterContext != null &&
					Match.PresenterContext.IsWeb &&
					Match.IsEditable &&
					Match.ParentCollection != null &&
					Match.ParentCollection.UserCollectionBond != null &&
					Match.ParentCollection.UserCollectionBond.CanEditMatch;
            }
        }

        public override bool CanDeleteMatch
        {
            get
            {
                // Same chain as CanEditMatch, but ending in the bond's CanRemoveMatch right.
                return Match != null &&
					Match.PresenterContext != null &&
					Match.PresenterContext.IsWeb &&
					Match.IsEditable &&
					Match.ParentCollection != null &&
					Match.ParentCollection.UserCollectionBond != null &&
					Match.ParentCollection.UserCollectionBond.CanRemoveMatch;
            }
        }

        #endregion
    }

    public class LocalPIMatchViewModel : PIMatchViewModel
    {
        #region IsCurrentMatch Property

        /// <summary>
        /// Separate from the web variant's slot, so a local and a web match can each be current at
        /// once.
        /// </summary>
        private static PIMatchViewModel s_currentPIMatch;
        public static event CurrentMatchChangedHandler CurrentMatchChanged;

        #endregion

        #region IAggregatedObject interface impl.

        public override IAggregatedObject Clone()
        {
            PIMatchViewModel newViewModel = new LocalPIMatchViewModel();
            return newViewModel;
        }

        #endregion

        #region Static Properties

        public static PIMatchViewModel CurrentMatch
        {
            get
            {
                return s_currentPIMatch;
            }
            private set
            {
                if (s_currentPIMatch == value)
                    return;

                s_currentPIMatch = value;

                if (CurrentMatchChanged != null)
                    CurrentMatchChanged();

            }
        }

        #endregion

        #region Base Class Virtual method overrides

        public override bool IsCurrent2
        {

            get
            {
                return base.IsCurrent2;
            }

            set
            {
                base.IsCurrent2 = value;

                if (value)
                {
                    if (CurrentMatch != null && CurrentMatch != this)
                        CurrentMatch.IsCurrent2 = false;
                    CurrentMatch = this;
                }
            }
        }

        public override bool CanEditMatch
        {
            get
            {
                // A local match grants edit rights as soon as a match is aggregated; no context,
                // editability or collection right is checked.
                return Match != null;
            }
        }

        public override bool CanDeleteMatch
        {
            get
            {
                return Match != null;
            }
        }

        #endregion
    }
}
