/*
 * Shows a tagging panel in editing mode and lets the user add, edit, duplicate, delete and undo
 * its buttons, and lock the panel, through the options menu. The panel index and a
 * TaggingPanelEditorViewModel can be assigned before or after the view exists, and both are pushed
 * into the TaggingPanelView when it is created and again whenever they change. View-model events
 * are subscribed only between OnResume and OnPause. During that time, added, removed and edited
 * objects are forwarded to the view, and property changes refresh which menu items are visible.
 * Adding and editing are handed to application-level commands on
 * ApplicationController.ApplicationViewModel rather than done here.
 */
using System;
using System.ComponentModel;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Application.EasyNote.Views;
using Renmevik.Common;
using Renmevik.Model.Tagging;
using Renmevik.MonoX;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace Renmevik.Application.EasyNote.Fragments
{
    class TaggingPanelEditorFragment : Fragment
    {
        public ModuleController ModuleController { get; set; }

        /// <summary>
        /// Both view references live only between OnCreateView and OnDestroyView. m_view is passed
        /// as the second argument of the command Execute calls.
        /// </summary>
        private TaggingPanelView m_taggingPanelView = null;
        private RenmevikRelativeLayout m_view = null;

        private  int m_panelIndex = 0;
        public int PanelIndex
        {
            get { return m_panelIndex; }
            // The setter stores the index and passes it to the view if one exists. It passes it to
            // the view model only while resumed; otherwise ConnectToViewModel copies it on the
            // next OnResume.
            set
            {
                m_panelIndex = value;
                if (m_taggingPanelView != null)
                    m_taggingPanelView.PanelIndex = value;
                if (IsResumed && m_vm != null)
                    m_vm.PanelIndex = value;
            }
        }

        /// <summary>
        /// This may be null. The menu refresh methods treat a null view model as no selection, no
        /// undo available and an unlocked panel.
        /// </summary>
        TaggingPanelEditorViewModel m_vm = null;

        /// <summary>
        /// The menu items exist only after OnCreateOptionsMenu. Until then the menu refresh methods
        /// find them null and do nothing.
        /// </summary>
        IMenuItem m_menuItemEditButton = null;
        IMenuItem m_menuItemDeleteButton = null;
        IMenuItem m_menuItemUndoButton = null;
        IMenuItem m_menuItemDuplicateButton = null;
        IMenuItem m_menuItemAddButton = null;
        IMenuItem m_menuItemLockPanel = null;

        public override View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            // Makes the host call OnCreateOptionsMenu and OnOptionsItemSelected for this fragment.
            HasOptionsMenu = true;


            View view = inflater.Inflate(Resource.Layout.taggingpanelview, container, false);

            m_view = view.FindViewById<RenmevikRelativeLayout>(Resource.Id.TaggingPanelEditorFragment);
            m_taggingPanelView = view.FindViewById<TaggingPanelView>(Resource.Id.TaggingPanelView);
            m_taggingPanelView.IsEditing = true;
            // Only long clicks open the editor. Short clicks arrive with longClick false and are
            // ignored here.
            m_taggingPanelView.ButtonClicked = (button, longClick) => {
                if (longClick == true)
                {
                    EditButton(button);
                }
            };

            // The index and the view model may have been set before the view existed, so they are
            // copied in now.
            m_taggingPanelView.PanelIndex = PanelIndex;
            m_taggingPanelView.TaggingPanelViewModelBase = m_vm;

            return view;
        }

        public override void OnDestroyView()
        {
            if (m_taggingPanelView != null)
            {
                // Clearing the callback and the view-model reference removes the view's links to
                // this fragment and the view model. Nulling the fields makes the PanelIndex and
                // view-model setters skip the view until it is recreated.
                m_taggingPanelView.ButtonClicked = null;
                m_taggingPanelView.TaggingPanelViewModelBase = null;
            }

            m_taggingPanelView = null;
            m_view = null;
            base.OnDestroyView();
        }

        public override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void OnResume()
        {
            base.OnResume();

            // On small or normal screens the action bar's home icon is hidden while this editor is
            // resumed, and OnPause turns it back on.
            if (ScreenLayout.IsSmallOrNormal(Resources))
            {
                if (Activity is AppCompatActivity compatActivity)
                {
                    if (compatActivity.SupportActionBar is not null)
                        compatActivity.SupportActionBar.SetDisplayShowHomeEnabled(false);
                }
            }
            // Connecting comes before the menu refresh so the view model receives the current
            // PanelIndex and the menus reflect any state that changed while paused.
            ConnectToViewModel();
            UpdateOptionMenu();
            UpdateUndoMenu();
        }

        public override void OnPause()
        {
            // Disconnecting comes first so no view-model event arrives once pausing has begun.
            DisconnectFromViewModel();
            if (ScreenLayout.IsSmallOrNormal(Resources))
            {
                if (Activity is AppCompatActivity compatActivity)
                {
                    if (compatActivity.SupportActionBar is not null)
                        compatActivity.SupportActionBar.SetDisplayShowHomeEnabled(true);
                }
            }
            base.OnPause();
        }

        void m_vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A LastObject change refreshes only the option items, and a CanUndo change refreshes
            // only Undo. A PanelLocked change refreshes all three groups, including the lock icon.
            if (BindableObject.IsProperty(sender, e, "LastObject") == true)
            {
                UpdateOptionMenu();
            }
            else if ( BindableObject.IsProperty(sender, e, "CanUndo") == true)
            {
                UpdateUndoMenu();
            }
            else if (BindableObject.IsProperty(sender, e, "PanelLocked") == true)
            {
                UpdateUndoMenu();
                UpdateOptionMenu();
                UpdatePanelLockedMenu();
            }
        }

        /// <summary>
        /// These three handlers forward the changed object to the view. They are subscribed only
        /// while the fragment is resumed.
        /// </summary>
        void m_vm_PanelObjectAdded(object sender, PanelObjectEventArgs e)
        {
            m_taggingPanelView.AddObject(e.Object);
        }

        void m_vm_PanelObjectRemoved(object sender, PanelObjectEventArgs e)
        {
            m_taggingPanelView.RemoveObject(e.Object);
        }

        void m_vm_PanelObjectEdited(object sender, PanelObjectEventArgs e)
        {
            m_taggingPanelView.UpdateObject (e.Object);
        }

        void ConnectToViewModel()
        {
            if (m_vm != null)
            {
                // Connect and disconnect are always called as a pair, from OnResume/OnPause and
                // from the view-model setter, so each handler is attached once per resumed period.
                m_vm.PanelObjectAdded += new PanelObjectEventHandler(m_vm_PanelObjectAdded);
                m_vm.PanelObjectRemoved += new PanelObjectEventHandler(m_vm_PanelObjectRemoved);
                m_vm.PanelObjectEdited += m_vm_PanelObjectEdited;
                m_vm.PropertyChanged += m_vm_PropertyChanged;
                m_vm.PanelIndex = PanelIndex;
            }
        }

        void DisconnectFromViewModel()
        {
            if (m_vm != null)
            {
                // Removing a newly built PanelObjectEventHandler works because delegates compare
                // equal when their target and method match.
                m_vm.PanelObjectAdded -= new PanelObjectEventHandler(m_vm_PanelObjectAdded);
                m_vm.PanelObjectRemoved -= new PanelObjectEventHandler(m_vm_PanelObjectRemoved);
                m_vm.PanelObjectEdited -= m_vm_PanelObjectEdited;
                m_vm.PropertyChanged -= m_vm_PropertyChanged;
            }
        }

        public TaggingPanelEditorViewModel TaggingPanelEditorViewModel
        {
            get { return m_vm; }
            set 
            {
                // Handlers are moved from the old view model to the new one only while resumed.
                // Otherwise OnResume connects whichever model is current at that time.
                if (IsResumed)
                {
                    DisconnectFromViewModel();
                }

                m_vm = value;
                if (m_taggingPanelView != null)
                    m_taggingPanelView.TaggingPanelViewModelBase = value;

                if (IsResumed)
                {
                    ConnectToViewModel();
                }
            }
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            // Each FindItem result is used without a null check, so the menu resource must contain
            // all six ids.
            inflater.Inflate(Resource.Menu.oneactionmenu, menu);
            m_menuItemEditButton = menu.FindItem(Resource.Id.menu_edit);
            m_menuItemEditButton.SetTitle(EasyNoteBaseStrings.MenuItemEdit);
            m_menuItemDeleteButton = menu.FindItem(Resource.Id.menu_delete);
            m_menuItemDeleteButton.SetTitle(EasyNoteBaseStrings.MenuItemDelete);
            m_menuItemUndoButton = menu.FindItem(Resource.Id.menu_undo);
            m_menuItemUndoButton.SetTitle(EasyNoteBaseStrings.MenuItemUndo);
            m_menuItemDuplicateButton = menu.FindItem(Resource.Id.menu_duplicate);
            m_menuItemDuplicateButton.SetTitle(EasyNoteBaseStrings.MenuItemDuplicate);
            m_menuItemAddButton = menu.FindItem(Resource.Id.menu_add);
            m_menuItemAddButton.SetTitle(EasyNoteBaseStrings.MenuItemAddButton);
            m_menuItemLockPanel = menu.FindItem(Resource.Id.menu_lock_panel);
            m_menuItemLockPanel.SetTitle(EasyNoteBaseStrings.MenuItemLockPanel);

            // Visibility is applied right after creation because the view model may already hold a
            // selection, an undo state or a lock.
            UpdateUndoMenu();
            UpdatePanelLockedMenu();
            UpdateOptionMenu();

            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Returns true for every handled id, even when a guard skips the action. Unknown ids
            // fall through to the base class.
            switch (item.ItemId)
            {
                case Resource.Id.menu_add:
                    AddButton();
                    break;
                case Resource.Id.menu_duplicate:
                    DuplicateButton();
                    break;
                case Resource.Id.menu_edit:
                    // Edit and Delete act only when the last selected object is a TaggingButton,
                    // even though the menu items can be visible for any selected object.
                    if (m_vm != null && m_vm.LastObject != null && m_vm.LastObject is TaggingButton)
                    {
                        EditButton(m_vm.LastObject);
                    }
                    break;
                case Resource.Id.menu_delete:
                    if (m_vm != null && m_vm.LastObject != null && m_vm.LastObject is TaggingButton)
                    {
                        m_vm.RemoveButton(m_vm.LastObject as TaggingButton);
                    }
                    break;
                case Resource.Id.menu_undo:
                    if (m_vm != null && m_vm.CanUndo)
                        m_vm.Undo();
                    break;
                case Resource.Id.menu_lock_panel:
                    if(m_vm != null)
                        m_vm.ToggleLockPanel();
                    break;
                default:
                    return base.OnOptionsItemSelected(item);
            }

            return true;
        }

        void EditButton(ITaggingTool button)
        {
            // Stops when there is no view model or template, or when the panel is protected. This
            // guard also covers long clicks that come from the view.
            if (m_vm?.TaggingTemplate == null)
                return;

            if (m_vm.Protected == true)
                    return;

            LexiconEntryModeCommandArgs commandArgs = new LexiconEntryModeCommandArgs();
            commandArgs.Params.TaggingTemplate = m_vm.TaggingTemplate;
            commandArgs.Params.PanelIndex = m_vm.PanelIndex;
            commandArgs.Params.Tool = button;
            // The editor receives the entry's Clone(), or a new LexiconEntry when the button has
            // none. IsNew false marks this as an edit of an existing tool.
            commandArgs.Params.LexiconEntry = button.LexiconEntry != null ? button.LexiconEntry.Clone() : new Renmevik.Model.Tagging.LexiconEntry();
            commandArgs.Params.IsNew = false;
            EasyNoteApp.Current.ApplicationController.ApplicationViewModel.EnterTaggingToolPropertiesEditorModeCommand.Execute(commandArgs, m_view);

        }

        /// <summary>
        /// Does nothing until a view model is assigned; the Add item is only reachable through the menu.
        /// </summary>
        void AddButton()
        {
            if (m_vm == null)
                return;
            // The picker receives the template and the panel index that the new button will belong
            // to.
            TaggingTemplateParams parms = new TaggingTemplateParams();
            parms.TaggingTemplate = m_vm.TaggingTemplate;
            parms.PanelIndex = m_vm.PanelIndex;
            EasyNoteApp.Current.ApplicationController.ApplicationViewModel.EnterButtonTemplatePickerModeCommand.Execute(parms, m_view);
        }

        void DuplicateButton()
        {
            // AddButton is called only when a duplicate was produced; a null result leaves the
            // panel unchanged.
            TaggingButton button = m_vm.DuplicateTaggingButton();
            if (button != null)
            {
                m_vm.AddButton(button, true);
            }
        }

        void UpdatePanelLockedMenu()
        {
            // With no view model the icon shows the unlocked state. The item's visibility depends
            // only on AllowLockTaggingPanel.
            bool locked = m_vm != null && m_vm.PanelLocked;
            if (m_menuItemLockPanel == null)
                return;
            m_menuItemLockPanel.SetIcon(locked == true ? Resource.Drawable.outline_lock_24 : Resource.Drawable.outline_lock_open_24);
            m_menuItemLockPanel.SetVisible(EasyNoteApp.Current.ApplicationController.ApplicationViewModel.ApplicationConfiguration.AllowLockTaggingPanel);
        }

        void UpdateUndoMenu()
        {
            // Undo stays hidden when there is no view model.
            bool canUndo = m_vm != null && m_vm.CanUndo;
            if (m_menuItemUndoButton  != null)
                m_menuItemUndoButton.SetVisible(canUndo);
        }
        
        void UpdateOptionMenu()
        {
            // True for any selected object while the panel is not protected.
            bool canEditLastObject = m_vm != null && m_vm.LastObject != null && m_vm.Protected == false;
            // Example: with a selection, no protection, a locked panel and IsStandalone true, Edit
            // is visible while Delete and Duplicate are hidden. Add ignores the selection, so it
            // can be visible even with no view model at all.
            bool panelLocked = m_vm != null && m_vm.PanelLocked;
            bool protect = m_vm != null && m_vm.Protected;

            if (m_menuItemEditButton !=null)
                m_menuItemEditButton.SetVisible(canEditLastObject && (panelLocked == false || EasyNoteApp.Current.ApplicationController.ApplicationViewModel.ApplicationConfiguration.IsStandalone));

            if (m_menuItemDeleteButton != null)
                m_menuItemDeleteButton.SetVisible(canEditLastObject && panelLocked == false && EasyNoteApp.Current.ApplicationController.ApplicationViewModel.ApplicationConfiguration.AllowDeleteTaggingButton);

            if (m_menuItemDuplicateButton != null)
                m_menuItemDuplicateButton.SetVisible(canEditLastObject && panelLocked == false && EasyNoteApp.Current.ApplicationController.ApplicationViewModel.ApplicationConfiguration.AllowDuplicateTaggingButton);

            if (m_menuItemAddButton != null)
                m_menuItemAddButton.SetVisible(panelLocked == false && protect == false && EasyNoteApp.Current.ApplicationController.ApplicationViewModel.ApplicationConfiguration.AllowAddTaggingButton);
        }


    }
}
