/*
 * Holds the navigation tree definition being edited, its index, the selected level and a dirty
 * flag, and exposes the definition's Levels for binding. NavigationTreeLevelList has no field of
 * its own, so setting the definition also notifies it. Activate(true) and Refresh notify it again.
 * Init clears the definition, the index and the dirty flag, but not the selected level. Only
 * ResetSelectedNavigationTreeLevel clears the selected level.
 */
using Renmevik.Library.Base;

namespace Renmevik.ViewModel.Presenter
{
	/// <summary>
	/// Edits, in place, the levels of the navigation tree definition selected in the list.
	/// </summary>
	public class NavigationTreeDefinitionEditViewModel : ViewModelBase, INavigationTreeDefinitionEditViewModel
	{
		private NavigationTreeDefinition m_navigationTreeDefinition;
		private int m_navigationTreeDefinitionIndex;
		private NavigationTreeDefinitionItem m_selectedNavigationTreeLevel;
		private bool m_isDirty;
		private bool m_isActivated;

		public void Init()
		{
			NavigationTreeDefinition = null;
			NavigationTreeDefinitionIndex = 0;
			IsDirty = false;
		}

		public NavigationTreeDefinition NavigationTreeDefinition
		{
			get { return m_navigationTreeDefinition; }
			set
			{
				// No equality check: assigning the same definition still raises both
				// notifications, and this makes bindings re-read the level list.
				m_navigationTreeDefinition = value;
				RaisePropertyChanged("NavigationTreeDefinition");
				RaisePropertyChanged("NavigationTreeLevelList");
			}
		}

		public int NavigationTreeDefinitionIndex
		{
			get { return m_navigationTreeDefinitionIndex; }
			set
			{
				m_navigationTreeDefinitionIndex = value;
				RaisePropertyChanged("NavigationTreeDefinitionIndex");
			}
		}

		/// <summary>
		/// The levels of the edited definition; none while nothing is selected.
		/// </summary>
		public NavigationTreeDefinitionItemList NavigationTreeLevelList
		{
			// Returns null while no definition is set, for example right after Init.
			get { return m_navigationTreeDefinition == null ? null : m_navigationTreeDefinition.Levels; }
		}

		public NavigationTreeDefinitionItem SelectedNavigationTreeLevel
		{
			get { return m_selectedNavigationTreeLevel; }
			set
			{
				m_selectedNavigationTreeLevel = value;
				RaisePropertyChanged("SelectedNavigationTreeLevel");
			}
		}

		public void ResetSelectedNavigationTreeLevel()
		{
			SelectedNavigationTreeLevel = null;
		}

		public bool IsDirty
		{
			get { return m_isDirty; }
			set
			{
				// Like the other setters here, it raises PropertyChanged on every assignment, even
				// when the value is the same.
				m_isDirty = value;
				RaisePropertyChanged("IsDirty");
			}
		}

		public bool IsActivated
		{
			get { return m_isActivated; }
		}

		public void Activate(bool isActive)
		{
			// The flag is stored even when unchanged. Deactivating only clears it and triggers no
			// refresh.
			m_isActivated = isActive;
			if (isActive) Refresh();
		}

		/// <summary>
		/// Shows the levels of the definition again.
		/// </summary>
		public void Refresh()
		{
			RaisePropertyChanged("NavigationTreeLevelList");
		}
	}
}
