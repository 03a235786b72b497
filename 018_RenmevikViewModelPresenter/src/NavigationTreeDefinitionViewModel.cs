/*
 * Wraps one navigation tree definition for the list editor, adding its 1-based position, an
 * inline-rename state and a dirty flag. The shown name is the definition's own name once it counts
 * as edited. Otherwise it is the first level's Level text, and with no levels a localized
 * new-definition string. EditedName writes renames back into the definition and marks the item
 * dirty for the owning list.
 */
using System;
using Renmevik.Library.Base;
using Renmevik.ViewModel.Presenter.Resources;
using Renmevik.Common;

namespace Renmevik.ViewModel.Presenter
{
    public class NavigationTreeDefinitionViewModel : ViewModelBase, INavigationTreeDefinitionViewModel
    {

        #region Constructor

        public NavigationTreeDefinitionViewModel()
        {
            m_index = 0;
            m_navigationTreeDefinition = null;
            m_nameHasBeenEdited = false;
            m_isEditing = false;
            m_isDirty = false;
        }

        #endregion Constructor

        #region Properties

        #region Index

        /// <summary>
        /// 1-based position shown in the list, rewritten by the owning list after removals.
        /// </summary>
        public int Index
        {
            get { return m_index; }
            set
            {
                m_index = value;
                RaisePropertyChanged("Index");
            }
        }

        #endregion Index

        #region NavigationTreeDefinition

        public NavigationTreeDefinition NavigationTreeDefinition
        {
            get { return m_navigationTreeDefinition; }
            // Swapping in another definition recomputes the edited-name flag and re-raises both
            // name properties, which is how moving items in the list updates their labels.
            set
            {
                m_navigationTreeDefinition = value;
                InitNameHasBeenEdited();

                RaisePropertyChanged("DisplayedName");
                RaisePropertyChanged("EditedName");
            }
        }

        #endregion NavigationTreeDefinition

        #region DisplayedName

        public string DisplayedName
        {
            // Example: an unnamed definition, or one named the same as its first level, shows that
            // level's Level text and follows the levels as they change. A definition renamed to
            // something else shows that name, and one with no levels and no edited name shows the
            // resource string.
            get
            {
                string navigationTreeDefinitionName = PresenterCommonViewModelStrings.IDS_TxtNewNavigationTreeDefinition;

                if (m_navigationTreeDefinition != null)
                {
                    if (m_nameHasBeenEdited && String.IsNullOrEmpty(m_navigationTreeDefinition.Name) == false)
                    {
                        navigationTreeDefinitionName = m_navigationTreeDefinition.Name;
                    }
                    else if (m_navigationTreeDefinition.Levels.Count > 0)
                    {
                        navigationTreeDefinitionName = m_navigationTreeDefinition.Levels[0].Level.ToString();
                    }
                }

                return navigationTreeDefinitionName;
            }
        }

        #endregion DisplayedName

        #region EditedName

        public string EditedName
        {
            get { return DisplayedName; }
            // Empty input or the unchanged name is ignored, but any commit ends inline editing. An
            // accepted name sets IsDirty, which the owning list picks up from the change event.
            set
            {
                if (m_navigationTreeDefinition != null)
                {
                    if (String.IsNullOrEmpty(value) == false && value.Equals(m_navigationTreeDefinition.Name) == false)
                    {
                        m_navigationTreeDefinition.Name = value;
                        m_nameHasBeenEdited = true;
                        IsDirty = true;

                        RaisePropertyChanged("DisplayedName");
                        RaisePropertyChanged("EditedName");
                    }

                    IsEditing = false;
                }
            }
        }

        #endregion EditedName

        #region IsEditing

        public bool IsEditing
        {
            get { return m_isEditing; }
            set
            {
                m_isEditing = value;
                RaisePropertyChanged("IsEditing");
            }
        }

        #endregion IsEditing

        #region IsDirty

        public bool IsDirty
        {
            get { return m_isDirty; }
            set
            {
                m_isDirty = value;
                RaisePropertyChanged("IsDirty");
            }
        }

        #endregion IsDirty

        #endregion Properties

        #region Methods

        public void Init(int index, NavigationTreeDefinition navigationTreeDefinition)
        {
            // Index must be at least 1 and the definition non-null. Unlike the property setter,
            // Init raises no change notifications.
            Guard.ArgumentBelowLowerBound("index", index, 1);
            Guard.ArgumentNull("navigationTreeDefinition", navigationTreeDefinition);

            m_index = index;
            m_navigationTreeDefinition = navigationTreeDefinition;
            InitNameHasBeenEdited();
        }

        public void RefreshDisplayedName()
        {
            RaisePropertyChanged("DisplayedName");
            RaisePropertyChanged("EditedName");
        }

        private void InitNameHasBeenEdited()
        {
            // With no levels the flag keeps its previous value. Otherwise a name counts as edited
            // only when it is non-empty and differs from the first level's Level text, so a name
            // equal to that text gives false.
            if (m_navigationTreeDefinition.Levels.Count > 0)
            {
                m_nameHasBeenEdited = (String.IsNullOrEmpty(m_navigationTreeDefinition.Name) == false && m_navigationTreeDefinition.Name.Equals(m_navigationTreeDefinition.Levels[0].Level.ToString()) == false);
            }
        }

        #endregion Methods

        #region Private members

        private int m_index;
        private NavigationTreeDefinition m_navigationTreeDefinition;
        private bool m_nameHasBeenEdited;
        private bool m_isEditing;
        private bool m_isDirty;

        #endregion Private members
    }
}
