/*
 * Holds the UI state shared by presenter item view models: layout, selection, current markers,
 * highlighting, expansion, checking and busy flags. Every setter stores the value and raises
 * PropertyChanged under the property's own name without comparing against the old value, so
 * assigning an unchanged value still notifies bindings. IsCurrent2 is virtual so derived view
 * models can keep a single current instance, and it also makes ActivateMatchNavigatorCommand
 * re-query its CanExecute. HasAudioComment and HasDescription return false here and are overridden
 * by item types that carry comments or descriptions.
 */
using Renmevik.Common;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Renmevik.Model.Presenter;

namespace Renmevik.ViewModel.Presenter
{
	public abstract class PresenterItemViewModelBase : ViewModelBase
	{
		/// <summary>
		/// Protected, so derived classes can assign the layout directly; doing so skips the
		/// notifications the PresenterItemLayout setter raises.
		/// </summary>
		protected PresenterItemLayoutEnum m_presenterItemLayoutEnum;

		private bool m_isSelected;
		private bool m_isEditable;
		private bool m_isCurrent;
		private bool m_isCurrent1;
		private bool m_isCurrent2;
		private bool m_isHighlighted;
		private bool m_isAutoHighlighted;
		private bool m_isExpanded;
		private bool m_showExtendedInfo;
		private bool m_isChecked;
		private bool m_isCheckable;
		private bool m_isBusy;
		private int m_expandedChildrenCount;

		/// <summary>
		/// The bool assignments repeat the field defaults; the expanded, checked, checkable and
		/// busy flags are left at false and the child count at zero.
		/// </summary>
		protected PresenterItemViewModelBase()
		{
			m_presenterItemLayoutEnum = 
                    PresenterItemLayoutEnum.Undefined;
            m_isSelected = false;
            m_isEditable = false;
            m_isCurrent = false;
            m_isCurrent1 = false;
            m_isCurrent2 = false;
            m_isHighlighted = false;
            m_isAutoHighlighted = false;
            m_showExtendedInfo  = false;
		}

        #region Commands

        //
        // Required gesture commands
        //

        // Forward the command to the presentation section
        public System.Windows.Input.ICommand PresentCommandForward
        {
            // Both forward properties return the shared commands from PresenterCommands, so every
            // item binds the same command instances.
            get { return PresenterCommands.PresentCommand; }
        }

        public System.Windows.Input.ICommand PresentAndPlayCommandForward
        {
            get { return PresenterCommands.PresentAndPlayCommand; }
        }

        public ObservableCollection<ICommand> CommandForwardList
        {
            get { return null; }
        }

        #endregion


        #region Properties

        public PresenterItemLayoutEnum PresenterItemLayout
		{
			get { return m_presenterItemLayoutEnum; }
			// ShowNameRightThumbnail is derived from the layout, so its change is announced
			// together with PresenterItemLayout.
			set 
			{
				m_presenterItemLayoutEnum = value;
				RaisePropertyChanged("PresenterItemLayout");
                RaisePropertyChanged("ShowNameRightThumbnail");
			}
		}

        public bool ShowNameRightThumbnail
        {
            // Bit test: true when every bit of NameRightThumbnail is set in the layout, so it
            // stays true when that flag is combined with other layout flags.
            get { return (m_presenterItemLayoutEnum & PresenterItemLayoutEnum.NameRightThumbnail) == PresenterItemLayoutEnum.NameRightThumbnail; }
        }

        public bool IsSelected
        {
            get { return m_isSelected; }
            // No equality check: setting true on an already selected item still raises IsSelected.
            set
            {
                m_isSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }

        public bool IsEditable
        {
            get { return m_isEditable; }
            set
            {
                m_isEditable = value;
                RaisePropertyChanged("IsEditable");
            }
        }
        
        public bool IsCurrent
        {
            get { return m_isCurrent; }
            set
            {
                m_isCurrent = value;
                RaisePropertyChanged("IsCurrent");
            }
        }

        public bool IsCurrent1
        {
            get { return m_isCurrent1; }
            set
            {
                m_isCurrent1 = value;
                RaisePropertyChanged("IsCurrent1");
            }
        }

        /// <summary>
        /// Virtual so the web and local match and segment classes can extend the setter to clear
        /// the previous current item; their overrides call this base setter first.
        /// </summary>
        public virtual bool IsCurrent2
        {
            get { return m_isCurrent2; }
            set
            {
                m_isCurrent2 = value;
                RaisePropertyChanged("IsCurrent2");
                // Bound controls re-query the navigator command's availability after every change
                // of this flag.
                RaiseCanExecuteChanged(PresenterCommands.ActivateMatchNavigatorCommand);
            }
        }

        public bool IsHighlighted
        {
            get { return m_isHighlighted; }
            set
            {
                m_isHighlighted = value;
                RaisePropertyChanged("IsHighlighted");
            }
        }

        public bool IsAutoHighlighted
        {
            get { return m_isAutoHighlighted; }
            set
            {
                m_isAutoHighlighted = value;
                RaisePropertyChanged("IsAutoHighlighted");
            }
        }

        public bool IsExpanded
        {
            get { return m_isExpanded; }
            set
            {
                m_isExpanded = value;
                RaisePropertyChanged("IsExpanded");
            }
        }

        public bool ShowExtendedInfo
        {
            get { return m_showExtendedInfo; }
            set
            {
                m_showExtendedInfo = value;
                RaisePropertyChanged("ShowExtendedInfo");
            }
        }

        /// <summary>
        /// Base answer for items without audio comments; match and segment view models override it.
        /// </summary>
        public virtual bool HasAudioComment
        {
            get
            {
                return false;
            }
        }


        public virtual bool HasDescription
        {
            get
            {
                return false;
            }
        }


        public bool IsChecked
        {
            get { return m_isChecked; }
            set
            {
                m_isChecked = value;
                RaisePropertyChanged("IsChecked");
            }
        }

        public bool IsCheckable
        {
            get { return m_isCheckable; }
            set
            {
                m_isCheckable = value;
                RaisePropertyChanged("IsCheckable");
            }
        }

        public bool IsBusy
        {
            get { return m_isBusy; }
            set
            {
                m_isBusy = value;
                RaisePropertyChanged("IsBusy");
            }
        }

        /// <summary>
        /// Virtual, so a derived view model may compute or intercept the count; the base only
        /// stores it and notifies.
        /// </summary>
        public virtual int ExpandedChildrenCount
        {
            get { return m_expandedChildrenCount; }
            set 
            { 
                m_expandedChildrenCount = value;
                RaisePropertyChanged("ExpandedChildrenCount");
            }
        }

		#endregion

	}
}
