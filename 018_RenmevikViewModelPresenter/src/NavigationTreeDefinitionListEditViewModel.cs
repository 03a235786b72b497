/*
 * Edits a local, deep-copied list of at most ten navigation tree definitions and writes it back to
 * the presenter's navigation settings on save. Each definition is wrapped in a
 * NavigationTreeDefinitionViewModel held in an observable list. The selected item's definition is
 * handed to one shared NavigationTreeDefinitionEditViewModel, which edits its levels. When an item
 * or the editor turns dirty, IsDirty becomes true, which enables Save and Cancel, and clearing
 * IsDirty clears every flag. Init must run before anything that reaches the presenter context, and
 * a save freezes the DefineNavigationTree context until the settings report success or an error.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Renmevik.Common;
using Renmevik.DCPSecurity.Base;
using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Session;
using Renmevik.ViewModel;
using Renmevik.ViewModel.Presenter.Resources;
using System.Windows.Input;

namespace Renmevik.ViewModel.Presenter
{
    public class NavigationTreeDefinitionListEditViewModel : ViewModelBase, INavigationTreeDefinitionListEditViewModel
    {
        /// <summary>
        /// Upper bound checked by CanAddNavigationTreeDefinition: with 9 items one more can be
        /// added, with 10 the Add command is disabled.
        /// </summary>
        private const int NAVIGATION_TREE_DEFINITION_LIST_MAX_COUNT = 10;
        #region Constructor

        /// <summary>
        /// Sets up fields only; the presenter context, event subscriptions and list contents come
        /// from Init, so IsUpdatingData, saving and loading must not run before it.
        /// </summary>
        public NavigationTreeDefinitionListEditViewModel()
        {
            m_presenterContext = null;
            m_userChannelRights = null;
            m_isUpdatingData = false;
            m_isActivated = false;
            m_isDirty = false;
            m_navigationTreeDefinitionVMList = new ObservableCollection<INavigationTreeDefinitionViewModel>();
            m_addedNavigationTreeDefinitionVMList = new ObservableCollection<INavigationTreeDefinitionViewModel>();
            m_selectedNavigationTreeDefinitionVM = null;
            m_navigationTreeDefinitionEditVM = new NavigationTreeDefinitionEditViewModel();

            // Binds each shared PresenterCommands command to this instance's Execute and
            // CanExecute handlers through the base class's AddLocalCommandBinding.
            InitCommandBindings();
        }

        #endregion Constructor

        #region ICommands

        #region AddNavigationTreeDefinitionCommand

        public ICommand AddNavigationTreeDefinitionCommand
        {
            // The command objects are shared PresenterCommands members; what they do here is
            // decided by the handlers bound in InitCommandBindings.
            get { return PresenterCommands.AddNavigationTreeDefinitionCommand; }
        }

        private void AddNavigationTreeDefinition_Execute(object sender, ExecutedRoutedEventArgs e)
        {
            AddNavigationTreeDefinition();
        }

        private void AddNavigationTreeDefinition_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Each CanExecute handler forwards the matching Can* property; code that changes the
            // state such a property reads raises RaiseCanExecuteChanged for that command.
            e.CanExecute = CanAddNavigationTreeDefinition;
        }

        #endregion AddNavigationTreeDefinitionCommand

        #region EditNavigationTreeDefinitionCommand

        public ICommand EditNavigationTreeDefinitionCommand
        {
            get { return PresenterCommands.EditNavigationTreeDefinitionCommand; }
        }

        private void EditNavigationTreeDefinition_Execute(object sender, ExecutedRoutedEventArgs e)
        {
            EditNavigationTreeDefinition();
        }

        private void EditNavigationTreeDefinition_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CanEditNavigationTreeDefinition;
        }

        #endregion EditNavigationTreeDefinitionCommand

        #region RemoveNavigationTreeDefinitionCommand

        public ICommand RemoveNavigationTreeDefinitionCommand
        {
            get { return PresenterCommands.RemoveNavigationTreeDefinitionCommand; }
        }

        private void RemoveNavigationTreeDefinition_Execute(object sender, ExecutedRoutedEventArgs e)
        {
            RemoveNavigationTreeDefinition();
        }

        private void RemoveNavigationTreeDefinition_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CanRemoveNavigationTreeDefinition;
        }

        #endregion RemoveNavigationTreeDefinitionCommand

        #region MoveUpNavigationTreeDefinitionCommand

        public ICommand MoveUpNavigationTreeDefinitionCommand
        {
            get { return PresenterCommands.MoveUpNavigationTreeDefinitionCommand; }
        }

        private void MoveUpNavigationTreeDefinition_Execute(object sender, ExecutedRoutedEventArgs e)
        {
            MoveUpNavigationTreeDefinition();
        }

        private void MoveUpNavigationTreeDefinition_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CanMoveUpNavigationTreeDefinition;
        }

        #endregion MoveUpNavigationTreeDefinitionCommand

        #region MoveDownNavigationTreeDefinitionCommand

        public ICommand MoveDownNavigationTreeDefinitionCommand
        {
            get { return PresenterCommands.MoveDownNavigationTreeDefinitionCommand; }
        }

        private void MoveDownNavigationTreeDefinition_Execute(object sender, ExecutedRoutedEventArgs e)
        {
            MoveDownNavigationTreeDefinition();
        }

        private void MoveDownNavigationTreeDefinition_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CanMoveDownNavigationTreeDefinition;
        }

        #endregion MoveDownNavigationTreeDefinitionCommand

        #region SaveNavigationTreeDefinitionListCommand

        public ICommand SaveNavigationTreeDefinitionListCommand
        {
            get { return PresenterCommands.SaveNavigationTreeDefinitionListCommand; }
        }

        private void SaveNavigationTreeDefinitionList_Execute(object sender, ExecutedRoutedEventArgs e)
        {
            SaveNavigationTreeDefinitionList();
        }

        private void SaveNavigationTreeDefinitionList_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CanSaveNavigationTreeDefinitionList;
        }

        #endregion SaveNavigationTreeDefinitionListCommand

        #region CancelNavigationTreeDefinitionListCommand

        public ICommand CancelNavigationTreeDefinitionListCommand
        {
            get { return PresenterCommands.CancelNavigationTreeDefinitionListCommand; }
        }

        private void CancelNavigationTreeDefinitionList_Execute(object sender, ExecutedRoutedEventArgs e)
        {
            CancelNavigationTreeDefinitionList();
        }

        private void CancelNavigationTreeDefinitionList_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CanCancelNavigationTreeDefinitionList;
        }

        #endregion CancelNavigationTreeDefinitionListCommand

        #endregion ICommands

        #region Properties

        #region NavigationTreeDefinitionList

        public ObservableCollection<INavigationTreeDefinitionViewModel> NavigationTreeDefinitionVMList
        {
            get { return m_navigationTreeDefinitionVMList; }
        }

        public bool HasNavigationTreeDefinition
        {
            // The collection does not raise a change for this property, so add, remove and reload
            // raise it themselves.
            get { return m_navigationTreeDefinitionVMList.Count > 0; }
        }

        #endregion NavigationTreeDefinitionList

        #region SelectedNavigationTreeDefinitionVM

        public INavigationTreeDefinitionViewModel SelectedNavigationTreeDefinitionVM
        {
            get { return m_selectedNavigationTreeDefinitionVM; }
            // Besides storing the value, the setter ends inline renaming on every item and hands
            // the selected definition and its 1-based Index to the shared editor (null and 0 when
            // nothing is selected). It then clears the editor's level selection and re-queries the
            // four commands that depend on the selection. Assigning the same item again still runs
            // all of this.
            set
            {
                m_selectedNavigationTreeDefinitionVM = value;

                ResetNavigationTreeDefinitionVMListEditing();

                m_navigationTreeDefinitionEditVM.NavigationTreeDefinition = (value == null) ? null : value.NavigationTreeDefinition;
                m_navigationTreeDefinitionEditVM.NavigationTreeDefinitionIndex = (value == null) ? 0 : value.Index;
                m_navigationTreeDefinitionEditVM.ResetSelectedNavigationTreeLevel();

                RaisePropertyChanged("SelectedNavigationTreeDefinitionVM");
                RaiseCanExecuteChanged(RemoveNavigationTreeDefinitionCommand);
                RaiseCanExecuteChanged(EditNavigationTreeDefinitionCommand);
                RaiseCanExecuteChanged(MoveUpNavigationTreeDefinitionCommand);
                RaiseCanExecuteChanged(MoveDownNavigationTreeDefinitionCommand);
            }
        }

        #endregion SelectedNavigationTreeDefinitionVM

        #region NavigationTreeDefinitionEditVM

        public INavigationTreeDefinitionEditViewModel NavigationTreeDefinitionEditVM
        {
            get { return m_navigationTreeDefinitionEditVM; }
        }

        #endregion NavigationTreeDefinitionEditVM

        #region IsEnabled

        public bool IsEnabled
        {
            // False until InitUserChannelRights has found a current channel during activation;
            // after that the channel's CanDefineNavigationTree right decides.
            get
            {
                if (m_userChannelRights == null)
                {
                    return false;
                }

                return m_userChannelRights.CanDefineNavigationTree;
            }
        }

        #endregion IsEnabled

        #region IsUpdatingData

        public bool IsUpdatingData
        {
            get { return m_isUpdatingData; }
            // True from the start of a save until the settings raise the updated or the error
            // event. While it is true, the DefineNavigationTree freeze context is set, which
            // OnFreezeContextChanged turns into IsFrozen for this view model.
            set
            {
                m_isUpdatingData = value;

                if (value)
                {
                    m_presenterContext.FreezeManager.Freeze(FreezeContext.DefineNavigationTree);
                }
                else
                {
                    m_presenterContext.FreezeManager.Unfreeze(FreezeContext.DefineNavigationTree);
                }

                RaisePropertyChanged("IsUpdatingData");
                // CanRefresh reads IsUpdatingData, so it is re-raised here.
                RaisePropertyChanged("CanRefresh");
            }
        }

        #endregion IsUpdatingData

        #region IsDirty

        public bool IsDirty
        {
            get { return m_isDirty; }
            // Setting false cascades to the editor and every item. Their resulting change events
            // do not re-mark the list, because the handlers react only to a true value. Setting
            // true touches only this flag.
            set
            {
                m_isDirty = value;

                if (m_isDirty == false)
                {
                    m_navigationTreeDefinitionEditVM.IsDirty = false;

                    foreach (INavigationTreeDefinitionViewModel navigationTreeDefinitionVM in m_navigationTreeDefinitionVMList)
                    {
                        navigationTreeDefinitionVM.IsDirty = false;
                    }
                }

                RaisePropertyChanged("IsDirty");
                RaiseCanExecuteChanged(SaveNavigationTreeDefinitionListCommand);
                RaiseCanExecuteChanged(CancelNavigationTreeDefinitionListCommand);
            }
        }

        #endregion IsDirty

        #region CanAddNavigationTreeDefinition

        public bool CanAddNavigationTreeDefinition
        {
            get { return (m_navigationTreeDefinitionVMList.Count < NAVIGATION_TREE_DEFINITION_LIST_MAX_COUNT); }
        }

        #endregion CanAddNavigationTreeDefinition

        #region CanEditNavigationTreeDefinition

        public bool CanEditNavigationTreeDefinition
        {
            // A selection counts only while the item is still in the list, because IndexOf returns
            // -1 for an item that was removed or cleared. Any found index is already below Count.
            get
            {
                if (m_selectedNavigationTreeDefinitionVM == null)
                {
                    return false;
                }

                int index = m_navigationTreeDefinitionVMList.IndexOf(m_selectedNavigationTreeDefinitionVM);
                return ((index >= 0) && (index < m_navigationTreeDefinitionVMList.Count));
            }
        }

        #endregion CanEditNavigationTreeDefinition

        #region CanRemoveNavigationTreeDefinition

        public bool CanRemoveNavigationTreeDefinition
        {
            get
            {
                if (m_selectedNavigationTreeDefinitionVM == null)
                {
                    return false;
                }

                int index = m_navigationTreeDefinitionVMList.IndexOf(m_selectedNavigationTreeDefinitionVM);
                return ((index >= 0) && (index < m_navigationTreeDefinitionVMList.Count));
            }
        }

        #endregion CanRemoveNavigationTreeDefinition

        #region CanMoveUpNavigationTreeDefinition

        public bool CanMoveUpNavigationTreeDefinition
        {
            // The first item cannot move up: with three items, a selection at 0 gives false, and a
            // selection at 1 or 2 gives true.
            get
            {
                if (m_selectedNavigationTreeDefinitionVM == null)
                {
                    return false;
                }

                int index = m_navigationTreeDefinitionVMList.IndexOf(m_selectedNavigationTreeDefinitionVM);
                return ((index > 0) && (index < m_navigationTreeDefinitionVMList.Count));
            }
        }

        #endregion CanMoveUpNavigationTreeDefinition

        #region CanMoveDownNavigationTreeDefinition

        public bool CanMoveDownNavigationTreeDefinition
        {
            // The last item cannot move down: with three items Count - 1 is 2, so only selections
            // at 0 and 1 give true.
            get
            {
                if (m_selectedNavigationTreeDefinitionVM == null)
                {
                    return false;
                }

                int index = m_navigationTreeDefinitionVMList.IndexOf(m_selectedNavigationTreeDefinitionVM);
                return ((index >= 0) && (index < m_navigationTreeDefinitionVMList.Count - 1));
            }
        }

        #endregion CanMoveDownNavigationTreeDefinition

        #region CanSaveNavigationTreeDefinitionList

        public bool CanSaveNavigationTreeDefinitionList
        {
            // Save and Cancel are both enabled exactly while the list holds unsaved changes.
            get { return IsDirty; }
        }

        #endregion CanSaveNavigationTreeDefinitionList

        #region CanCancelNavigationTreeDefinitionList

        public bool CanCancelNavigationTreeDefinitionList
        {
            get { return IsDirty; }
        }

        #endregion CanCancelNavigationTreeDefinitionList

        #endregion Properties

        #region Methods

        #region Init

        /// <summary>
        /// Order matters. The context is stored and its events attached first. Next the editor is
        /// set up, and selecting index 0 of the still empty list clears the selection to null. The
        /// change handlers are attached only after that, so those setup changes do not reach them.
        /// The collection handler must be attached before loading so every loaded item gets its
        /// IsDirty handler.
        /// </summary>
        public void Init(IPresenterContext presenterContext)
        {
            InitPresenterContext(presenterContext);
            m_navigationTreeDefinitionEditVM.Init();

            SetSelectedNavigationTreeDefinition(0);

            m_navigationTreeDefinitionEditVM.PropertyChanged += OnNavigationTreeDefinitionEditVMPropertyChanged;
            m_navigationTreeDefinitionVMList.CollectionChanged += OnNavigationTreeDefinitionCollectionChanged;

            GetNavigationTreeDefinitionList();
        }

        #endregion Init

        #region Navigation tree definition list edition

        public void AddNavigationTreeDefinition()
        {
            // The new item gets the next 1-based index (4 when three exist) and an empty
            // definition, and becomes the selection. Adding alone does not set IsDirty; the list
            // turns dirty when the item or the editor reports a change. The collection's Add event
            // attaches the item's IsDirty handler.
            if (CanAddNavigationTreeDefinition)
            {
                INavigationTreeDefinitionViewModel navigationTreeDefinitionVM = new NavigationTreeDefinitionViewModel();
                navigationTreeDefinitionVM.Init(m_navigationTreeDefinitionVMList.Count + 1, new NavigationTreeDefinition());
                m_navigationTreeDefinitionVMList.Add(navigationTreeDefinitionVM);

                SetSelectedNavigationTreeDefinition(m_navigationTreeDefinitionVMList.Count - 1);
                m_navigationTreeDefinitionEditVM.ResetSelectedNavigationTreeLevel();

                RaisePropertyChanged("NavigationTreeDefinitionVMList");
                RaisePropertyChanged("HasNavigationTreeDefinition");
                RaiseCanExecuteChanged(AddNavigationTreeDefinitionCommand);
            }
        }

        public void EditNavigationTreeDefinition()
        {
            // Only turns on inline renaming for the selected item. The rename is committed through
            // its EditedName setter, and a change of selection turns it off again.
            if (CanEditNavigationTreeDefinition)
            {
                m_selectedNavigationTreeDefinitionVM.IsEditing = true;
            }
        }

        public void RemoveNavigationTreeDefinition()
        {
            if (CanRemoveNavigationTreeDefinition)
            {
                // After RemoveAt, the remaining items are renumbered 1..n and the same position is
                // reselected, clamped by SetSelectedNavigationTreeDefinition. Removing the last of
                // three (index 2) selects the new last at index 1, and removing the only item
                // selects nothing.
                int index = m_navigationTreeDefinitionVMList.IndexOf(m_selectedNavigationTreeDefinitionVM);
                m_navigationTreeDefinitionVMList.RemoveAt(index);
                RefreshNavigationTreeDefinitionVMListIndexes();

                SetSelectedNavigationTreeDefinition(index);
                m_navigationTreeDefinitionEditVM.ResetSelectedNavigationTreeLevel();

                RaisePropertyChanged("NavigationTreeDefinitionVMList");
                RaisePropertyChanged("HasNavigationTreeDefinition");
                RaiseCanExecuteChanged(AddNavigationTreeDefinitionCommand);

                IsDirty = true;
            }
        }

        public void MoveUpNavigationTreeDefinition()
        {
            if (CanMoveUpNavigationTreeDefinition)
            {
                // The items stay in place and only their definitions swap, so Index numbers stay
                // valid and the collection raises no events. Each item's NavigationTreeDefinition
                // setter refreshes its label. Example: with the selection at 2, items 2 and 1
                // trade definitions, then item 1, now holding the moved definition, is selected
                // and handed to the editor.
                int index = m_navigationTreeDefinitionVMList.IndexOf(m_selectedNavigationTreeDefinitionVM);

                // Swap the 2 navigation tree definitions
                NavigationTreeDefinition navigationTreeDefinition = m_selectedNavigationTreeDefinitionVM.NavigationTreeDefinition;
                m_navigationTreeDefinitionVMList[index].NavigationTreeDefinition = m_navigationTreeDefinitionVMList[index - 1].NavigationTreeDefinition;
                m_navigationTreeDefinitionVMList[index - 1].NavigationTreeDefinition = navigationTreeDefinition;

                SetSelectedNavigationTreeDefinition(index - 1);

                IsDirty = true;
            }
        }

        public void MoveDownNavigationTreeDefinition()
        {
            if (CanMoveDownNavigationTreeDefinition)
            {
                // Mirror of moving up: the definitions at index and index + 1 swap, and the
                // selection follows to index + 1.
                int index = m_navigationTreeDefinitionVMList.IndexOf(m_selectedNavigationTreeDefinitionVM);

                // Swap the 2 navigation tree definitions
                NavigationTreeDefinition navigationTreeDefinition = m_selectedNavigationTreeDefinitionVM.NavigationTreeDefinition;
                m_navigationTreeDefinitionVMList[index].NavigationTreeDefinition = m_navigationTreeDefinitionVMList[index + 1].NavigationTreeDefinition;
                m_navigationTreeDefinitionVMList[index + 1].NavigationTreeDefinition = navigationTreeDefinition;

                SetSelectedNavigationTreeDefinition(index + 1);

                IsDirty = true;
            }
        }

        #endregion Navigation tree definition list edition

        #region Navigation tree definition list save/cancel

        public void SaveNavigationTreeDefinitionList()
        {
            // The freeze is lifted by OnNavigationTreeDefinitionListUpdated or
            // OnNavigationTreeDefinitionListUpdateError, not by this method.
            IsUpdatingData = true;

            NavigationTreeDefinitionList navigationTreeDefinitionList = new NavigationTreeDefinitionList();

            foreach (INavigationTreeDefinitionViewModel navigationTreeDefinitionVM in m_navigationTreeDefinitionVMList)
            {
                // Definitions with no levels are left out, so a freshly added entry that was never
                // filled is gone once the list is reloaded after the update.
                if (navigationTreeDefinitionVM.NavigationTreeDefinition.Levels.Count > 0)
                {
                    // Set navigation tree definition name with the disayed value
                    navigationTreeDefinitionVM.NavigationTreeDefinition.Name = navigationTreeDefinitionVM.DisplayedName;
                    navigationTreeDefinitionList.Add(navigationTreeDefinitionVM.NavigationTreeDefinition);
                }
            }

            // The items' own definition objects are passed on; whatever the settings keep is
            // deep-copied again by GetNavigationTreeDefinitionList on reload.
            m_presenterContext.NavigationManager.NavigationSettings.UpdateNavigationTreeDefinitionList(navigationTreeDefinitionList);

            m_navigationTreeDefinitionEditVM.ResetSelectedNavigationTreeLevel();

            // Cleared right after the request. If the update later reports an error, the error
            // handler sets IsDirty back to true so the edits can be saved again.
            IsDirty = false;
        }

        public void CancelNavigationTreeDefinitionList()
        {
            // Discards local edits by rebuilding the items from the stored settings, then clears
            // the dirty flags of the list, the editor and the new items.
            GetNavigationTreeDefinitionList();
            m_navigationTreeDefinitionEditVM.ResetSelectedNavigationTreeLevel();

            IsDirty = false;
        }

        #endregion Navigation tree definition list save/cancel

        #region IRefreshableViewModel

        public bool CanRefresh
        {
            // Refresh is refused while inactive or while a save is waiting for its result.
            get { return (IsActivated && (IsUpdatingData == false)); }
        }

        public void Refresh()
        {
            // The editor is refreshed first, then the list is reloaded, which drops unsaved local
            // changes without asking.
            m_navigationTreeDefinitionEditVM.Refresh();
            CancelNavigationTreeDefinitionList();
        }

        #endregion IRefreshableViewModel

        #region IActivatable

        public bool IsActivated
        {
            get { return m_isActivated; }
        }

        public void Activate(bool isActive)
        {
            // Acts only on a real change. The flag is set before the unsaved-changes check, so the
            // save prompt can appear only on deactivation, and channel rights are read only on
            // activation. IsEnabled is re-raised either way.
            if (m_isActivated != isActive)
            {
                m_isActivated = isActive;
                m_navigationTreeDefinitionEditVM.Activate(isActive);

                CheckForUnsavedNavigationTreeDefinitionList();
                InitUserChannelRights();

                RaisePropertyChanged("IsEnabled");
            }
        }

        #endregion IActivatable

        #endregion Methods

        #region Private

        private void InitCommandBindings()
        {
            AddLocalCommandBinding(PresenterCommands.AddNavigationTreeDefinitionCommand, AddNavigationTreeDefinition_Execute, AddNavigationTreeDefinition_CanExecute);
            AddLocalCommandBinding(PresenterCommands.RemoveNavigationTreeDefinitionCommand, RemoveNavigationTreeDefinition_Execute, RemoveNavigationTreeDefinition_CanExecute);
            AddLocalCommandBinding(PresenterCommands.EditNavigationTreeDefinitionCommand, EditNavigationTreeDefinition_Execute, EditNavigationTreeDefinition_CanExecute);
            AddLocalCommandBinding(PresenterCommands.MoveUpNavigationTreeDefinitionCommand, MoveUpNavigationTreeDefinition_Execute, MoveUpNavigationTreeDefinition_CanExecute);
            AddLocalCommandBinding(PresenterCommands.MoveDownNavigationTreeDefinitionCommand, MoveDownNavigationTreeDefinition_Execute, MoveDownNavigationTreeDefinition_CanExecute);
            AddLocalCommandBinding(PresenterCommands.SaveNavigationTreeDefinitionListCommand, SaveNavigationTreeDefinitionList_Execute, SaveNavigationTreeDefinitionList_CanExecute);
            AddLocalCommandBinding(PresenterCommands.CancelNavigationTreeDefinitionListCommand, CancelNavigationTreeDefinitionList_Execute, CancelNavigationTreeDefinitionList_CanExecute);
        }

        private void InitPresenterContext(IPresenterContext presenterContext)
        {
            // Guard rejects a null context. Each Init call attaches the three event handlers
            // again.
            Guard.ArgumentNull("presenterContext", presenterContext);

            m_presenterContext = presenterContext;
            m_presenterContext.FreezeManager.FreezeContextChanged += OnFreezeContextChanged;
            m_presenterContext.NavigationManager.NavigationSettings.NavigationTreeDefinitionListUpdated += OnNavigationTreeDefinitionListUpdated;
            m_presenterContext.NavigationManager.NavigationSettings.NavigationTreeDefinitionListUpdateError += OnNavigationTreeDefinitionListUpdateError;
        }

        private void GetNavigationTreeDefinitionList()
        {
            // Clear raises a Reset, which detaches the old items' handlers. Each stored definition
            // is deep-copied so edits stay local until saved. Items are numbered from 1 in stored
            // order and the first is selected. With no stored list the collection stays empty, and
            // the selection is not changed here.
            m_navigationTreeDefinitionVMList.Clear();

            if (m_presenterContext.NavigationManager.NavigationSettings.HasNavigationTreeDefinitionList)
            {
                foreach (NavigationTreeDefinition navigationTreeDefinition in m_presenterContext.NavigationManager.NavigationSettings.NavigationTreeDefinitionList)
                {
                    NavigationTreeDefinition newNavigationTreeDefinition = new NavigationTreeDefinition();
                    navigationTreeDefinition.DeepCopyTo(newNavigationTreeDefinition);

                    INavigationTreeDefinitionViewModel navigationTreeDefinitionVM = new NavigationTreeDefinitionViewModel();
                    navigationTreeDefinitionVM.Init(m_navigationTreeDefinitionVMList.Count + 1, newNavigationTreeDefinition);
                    m_navigationTreeDefinitionVMList.Add(navigationTreeDefinitionVM);
                }

                SetSelectedNavigationTreeDefinition(0);
            }

            // Raised in every case so the view and the Add, Save and Cancel commands reflect the
            // reloaded list.
            RaisePropertyChanged("NavigationTreeDefinitionVMList");
            RaisePropertyChanged("HasNavigationTreeDefinition");
            RaiseCanExecuteChanged(AddNavigationTreeDefinitionCommand);
            RaiseCanExecuteChanged(SaveNavigationTreeDefinitionListCommand);
            RaiseCanExecuteChanged(CancelNavigationTreeDefinitionListCommand);
        }

        private void RefreshNavigationTreeDefinitionVMListIndexes()
        {
            // Numbers are 1-based to match the item view model's Init precondition: three items
            // get 1, 2 and 3.
            int i = 1;
            foreach (INavigationTreeDefinitionViewModel navigationTreeDefinitionVM in m_navigationTreeDefinitionVMList)
            {
                navigationTreeDefinitionVM.Index = i++;
            }
        }

        private void ResetNavigationTreeDefinitionVMListEditing()
        {
            // Called by the selection setter so at most the newly chosen item can be put into
            // inline editing.
            foreach (INavigationTreeDefinitionViewModel navigationTreeDefinitionVM in m_navigationTreeDefinitionVMList)
            {
                navigationTreeDefinitionVM.IsEditing = false;
            }
        }

        private void SetSelectedNavigationTreeDefinition(int index)
        {
            // A negative index or an empty list clears the selection. An index past the end is
            // clamped to the last item, so 5 with three items selects index 2. Assigning through
            // the property runs its full setter.
            if (index >= 0 && m_navigationTreeDefinitionVMList.Count > 0)
            {
                index = System.Math.Min(index, m_navigationTreeDefinitionVMList.Count - 1);
                SelectedNavigationTreeDefinitionVM = m_navigationTreeDefinitionVMList[index];
            }
            else
            {
                SelectedNavigationTreeDefinitionVM = null;
            }
        }

        private void CheckForUnsavedNavigationTreeDefinitionList()
        {
            // Acts only when inactive with unsaved changes. If the user confirms, the list is
            // saved; otherwise the local edits are thrown away by reloading.
            if (IsActivated == false && IsDirty == true)
            {
                bool mustSave = SystemUIHandler.LocalShellHandler.Confirm(PresenterCommonViewModelStrings.IDS_ConfirmSaveNavigationTreeDefinitionList);
                if (mustSave)
                {
                    SaveNavigationTreeDefinitionList();
                }
                else
                {
                    CancelNavigationTreeDefinitionList();
                }
            }
        }

        private void InitUserChannelRights()
        {
            // Rights are read only while active and after Init. With no current channel, the
            // previously read rights, or null, stay in place.
            if (IsActivated && (m_presenterContext != null))
            {
                IPresenterItemChannel presenterItemChannel = m_presenterContext.LocationManager.GetCurrentChannel();

                if (presenterItemChannel != null)
                {
                    m_userChannelRights = presenterItemChannel.UserChannelBond;
                }
            }
        }

        // Keep track on added VMs because there will be no "Remove" events when the collection is cleared
        private void OnNavigationTreeDefinitionCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The loops cast each item to NavigationTreeDefinitionViewModel, so every item put in
            // the list must be of that class. Add subscribes to each new item and records it, and
            // Remove undoes both. Reset, which Clear raises without old items, unsubscribes
            // everything recorded. Any other action is ignored.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    if ((e.NewItems != null) && (e.NewItems.Count > 0))
                    {
                        foreach (NavigationTreeDefinitionViewModel newVMItem in e.NewItems)
                        {
                            newVMItem.PropertyChanged += OnNavigationTreeDefinitionPropertyChanged;
                            m_addedNavigationTreeDefinitionVMList.Add(newVMItem);
                        }
                    }
                    break;

                case NotifyCollectionChangedAction.Remove:
                    if ((e.OldItems != null) && (e.OldItems.Count > 0))
                    {
                        foreach (NavigationTreeDefinitionViewModel removedVMItem in e.OldItems)
                        {
                            removedVMItem.PropertyChanged -= OnNavigationTreeDefinitionPropertyChanged;
                            m_addedNavigationTreeDefinitionVMList.Remove(removedVMItem);
                        }
                    }
                    break;

                case NotifyCollectionChangedAction.Reset:
                    foreach (NavigationTreeDefinitionViewModel item in m_addedNavigationTreeDefinitionVMList)
                    {
                        item.PropertyChanged -= OnNavigationTreeDefinitionPropertyChanged;
                    }
                    m_addedNavigationTreeDefinitionVMList.Clear();
                    break;
            }
        }

        /// <summary>
        /// Success path of a save: lifts the freeze, then reloads so the items mirror the stored
        /// definitions and the first is selected.
        /// </summary>
        private void OnNavigationTreeDefinitionListUpdated()
        {
            IsUpdatingData = false;
            GetNavigationTreeDefinitionList();
        }

        private void OnNavigationTreeDefinitionListUpdateError(Exception error)
        {
            // A null error is not reported, but the freeze is still lifted and the list is marked
            // dirty again so the user can retry or cancel.
            if (error != null)
            {
                SystemUIHandler.ReportException(error);
            }

            IsUpdatingData = false;
            IsDirty = true;
        }

        private void OnNavigationTreeDefinitionEditVMPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A change to the level list can change the selected item's fallback name, which comes
            // from the first level, so that name is refreshed.
            if (BindableObject.IsProperty(sender, e, "NavigationTreeLevelList"))
            {
                NavigationTreeDefinitionEditViewModel navigationTreeDefinitionEditVM = sender as NavigationTreeDefinitionEditViewModel;
                if (navigationTreeDefinitionEditVM != null && m_selectedNavigationTreeDefinitionVM != null)
                {
                    m_selectedNavigationTreeDefinitionVM.RefreshDisplayedName();
                    RaisePropertyChanged("NavigationTreeDefinitionVMList");
                }
            }
            else if (BindableObject.IsProperty(sender, e, "IsDirty"))
            {
                NavigationTreeDefinitionEditViewModel navigationTreeDefinitionEditVM = sender as NavigationTreeDefinitionEditViewModel;
                // Only a true IsDirty is passed up; the false set by the IsDirty cascade is
                // ignored, which keeps the cascade from re-marking the list.
                if (navigationTreeDefinitionEditVM != null && NavigationTreeDefinitionEditVM.IsDirty == true)
                {
                    IsDirty = true;
                }
            }
        }

        private void OnNavigationTreeDefinitionPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (BindableObject.IsProperty(sender, e, "IsDirty"))
            {
                NavigationTreeDefinitionViewModel navigationTreeDefinitionVM = sender as NavigationTreeDefinitionViewModel;
                // An item turning dirty marks the list dirty, and an item being reset does not.
                if (navigationTreeDefinitionVM != null && navigationTreeDefinitionVM.IsDirty == true)
                {
                    IsDirty = true;
                }
            }
        }

        private void OnFreezeContextChanged(object sender, FreezeContextChangedArgs e)
        {
            FreezeContext combinedFreezeContext = m_presenterContext.FreezeManager.CombinedFreezeContext;
            // Frozen while the combined context holds either the DefineSituation or the
            // DefineNavigationTree flag. A save here sets DefineNavigationTree, so this view model
            // is frozen during its own save.
            IsFrozen = ((combinedFreezeContext & FreezeContext.DefineSituation) != 0) || ((combinedFreezeContext & FreezeContext.DefineNavigationTree) != 0);
        }

        #endregion Private

        #region Private members

        private IPresenterContext m_presenterContext;
        /// <summary>
        /// Null until read on activation, and null makes IsEnabled false.
        /// </summary>
        private UserChannelRights m_userChannelRights;

        private bool m_isUpdatingData;
        private bool m_isActivated;
        private bool m_isDirty;
        private ObservableCollection<INavigationTreeDefinitionViewModel> m_navigationTreeDefinitionVMList;
        /// <summary>
        /// Mirror of the items whose PropertyChanged is subscribed, needed to unsubscribe them on
        /// Reset.
        /// </summary>
        private ObservableCollection<INavigationTreeDefinitionViewModel> m_addedNavigationTreeDefinitionVMList;
        private INavigationTreeDefinitionViewModel m_selectedNavigationTreeDefinitionVM;
        private NavigationTreeDefinitionEditViewModel m_navigationTreeDefinitionEditVM;

        #endregion Private members
    }
}
