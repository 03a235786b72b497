/*
 * A view model for editing one tagging panel of a template. It exposes the template's properties,
 * and it adds, removes, moves, resizes and duplicates buttons on whichever of the panel's tool
 * lists PanelIndex selects. Each edit updates the selection (LastObject), raises the matching
 * PanelObject event and CanAddButton/CanUndo notifications, and calls DeferredUpdateDB, which
 * passes UpdateDB to a LastActionDispatcherTimer with a delay of 1000. UpdateDBNow cancels that
 * pending call and writes at once. Removed buttons go onto a per-index stack so that Undo can add
 * them back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.ComponentModel;
using Renmevik.Model.Tagging;
using Renmevik.Common;
using Renmevik.Model.Presenter;

namespace Renmevik.Application.EasyNote.Base
{
    public class TaggingPanelEditorViewModel : TaggingPanelViewModelBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Source of Name, Fields, Thumbnail and the panel. Most getters return a default when this
        /// is null.
        /// </summary>
        private IPresenterItemTaggingTemplate m_taggingTemplate;
        /// <summary>
        /// Selects both the panel tool list and the undo stack in m_deletedButtons. Only two stacks
        /// exist, so AddButton with clearUndo, RemoveButton, Undo and CanUndo need this to be 0 or
        /// 1.
        /// </summary>
        private int m_panelIndex;

        /// <summary>
        /// Holds the delayed UpdateDB scheduled by DeferredUpdateDB. UpdateDBNow cancels it.
        /// </summary>
        private LastActionDispatcherTimer m_updateDBTimer = new LastActionDispatcherTimer();

        /// <summary>
        /// One stack of removed buttons per panel index, with the newest on top. RemoveButton
        /// pushes, Undo pops, and an AddButton that is not from Undo clears it.
        /// </summary>
        private List<Stack<TaggingButton>> m_deletedButtons = new List<Stack<TaggingButton>>();

        #region Constructors
        public TaggingPanelEditorViewModel()
        {
            InitCommandBindings();
            // Two stacks are made, one for panel index 0 and one for index 1.
            m_deletedButtons.Add(new Stack<TaggingButton>());
            m_deletedButtons.Add(new Stack<TaggingButton>());
        }
        #endregion

        #region INotifyPropertyChanged implementation

        public int PanelIndex
        {
            get { return m_panelIndex; }
            set
            {
                if (m_panelIndex != value)
                {
                    m_panelIndex = value;
                    // Switching panel index moves the selection to the last tool of the newly
                    // selected list.
                    InitLastObject();
                    RaisePropertyChanged("PanelIndex");
                }
            }
        }

        public bool ShowSecondPanel
        {
            get
            {
                return (m_taggingTemplate != null && m_taggingTemplate.TaggingPanel != null) ? m_taggingTemplate.TaggingPanel.ShowSecondPanel : false;
            }

            set
            {
                // With no template or panel, the set is ignored and no notification is raised.
                if ((m_taggingTemplate != null && m_taggingTemplate.TaggingPanel != null) && m_taggingTemplate.TaggingPanel.ShowSecondPanel != value)
                {
                    m_taggingTemplate.TaggingPanel.ShowSecondPanel = value;
                    RaisePropertyChanged("ShowSecondPanel");
                }
            }
        }
        #endregion

        /// <summary>
        /// Returns an unsaved clone of the selected button shifted by 1 in both axes, or null if
        /// the selection is not a button. Bounds are twice the panel size: with PanelWidth 10 the
        /// limit is 20, so a clone of a button at Left 18 with Width 2 becomes Left 19, and because
        /// 21 &gt; 20 it wraps to Left 0.
        /// </summary>
        public TaggingButton DuplicateTaggingButton()
        {
            if (LastObject is TaggingButton)
            {
                TaggingButton sourceObject = LastObject as TaggingButton;
                TaggingButton newObject = sourceObject.Clone();
                newObject.Left += 1;
                newObject.Top += 1;
                if (newObject.Left + newObject.Width > Panel.PanelWidth*2)
                    newObject.Left = 0;
                if (newObject.Top + newObject.Height > Panel.PanelHeight*2)
                    newObject.Top = 0;
                return newObject;
            }
            return null;
        }

        protected override void DisposeDerived()
        {
            base.DisposeDerived();
        }

        #region Events

        public event PanelObjectEventHandler PanelObjectAdded;
        public event PanelObjectEventHandler PanelObjectRemoved;
        public event PanelObjectEventHandler PanelObjectEdited;

        #endregion

        #region Properties
        public string Name
        {
            get { return m_taggingTemplate != null ? m_taggingTemplate.Name : ""; }
        }

        public string SceneDefaultName
        {
            // Assumes TaggingPanel is set whenever a template is set.
            get { return m_taggingTemplate != null ? m_taggingTemplate.TaggingPanel.GameSheet.SceneDefaultName : ""; }
        }

        public bool Protected
        {
            // Needs a template: unlike the other getters there is no null check here.
            get { return m_taggingTemplate.TaggingPanel.Protected; }
        }
        
        public bool CanAddField
        {
            // True only when fields exist, the panel is not protected, and there is still room
            // below MaxFieldCount.
            get { return (Fields != null && !Protected && Fields.Count < m_taggingTemplate.TaggingPanel.MaxFieldCount); }
        }

        public IList<Field> Fields
        {
            get { return (m_taggingTemplate != null && m_taggingTemplate.TaggingPanel != null) ? m_taggingTemplate.TaggingPanel.GameSheet.Fields : null; }
        }

        public string Thumbnail
        {
            get { return m_taggingTemplate != null ? m_taggingTemplate.Thumbnail : null; }
        }

        public IPresenterItemTaggingTemplate TaggingTemplate
        {
            get { return m_taggingTemplate; }

            set
            {
                if (m_taggingTemplate != value)
                {
                    m_taggingTemplate = value;
                    RaisePropertyChanged("Name");
                    RaisePropertyChanged("SceneDefaultName");
                    RaisePropertyChanged("Fields");
                    RaisePropertyChanged("Thumbnail");
                    RaisePropertyChanged("TaggingTemplate");
                    // Panel follows the new template; a null TaggingTemplate clears it.
                    Panel = m_taggingTemplate != null ? m_taggingTemplate.TaggingPanel : null;
                    // If the new template is null, InitLastObject does nothing and the old
                    // selection stays.
                    InitLastObject();
                }
            }
        }
        /// <summary>
        /// Selects the last tool of the current panel index. It does nothing without a template and
        /// panel.
        /// </summary>
        public void InitLastObject()
        {
            if (m_taggingTemplate != null && m_taggingTemplate.TaggingPanel != null)
            {
                LastObject = m_taggingTemplate.TaggingPanel.GetLastTool(PanelIndex);
            }
        }
        #endregion

        public bool CanAddButton
        {
            // Assumes TaggingPanel is set whenever a template is set.
            get { return (m_taggingTemplate != null) && m_taggingTemplate.TaggingPanel.CanAddTool(PanelIndex); }
        }
        //clearUndo also is used to check if addbutton is called from Undo
        public void AddButton(TaggingButton button, bool clearUndo=true)
        {
            // The state before the edit is captured so that CanAddButton is only announced when
            // adding actually changes it.
            bool currentCanAddButton = Panel.CanAddTool(PanelIndex); 
            Panel.AddTool(PanelIndex, button);

            // Persistence is delayed. Callers that need the change saved right away should call
            // UpdateDBNow.
            DeferredUpdateDB();

            if (PanelObjectAdded != null)
            {
                PanelObjectAdded(this, new PanelObjectEventArgs(button));
            }

            //the last object added is selected
            LastObject = button;

            if (currentCanAddButton != Panel.CanAddTool(PanelIndex))
            {
                RaisePropertyChanged("CanAddButton");
            }

            // A fresh add discards the current panel's undo history. Undo passes false so the
            // remaining deleted buttons stay available.
            if (clearUndo)
            {
                m_deletedButtons[m_panelIndex].Clear();
                RaisePropertyChanged("CanUndo");
            }
        }

        public void ToggleLockPanel()
        {
            PanelLocked = !PanelLocked;
        }

        #region Locked
        public bool PanelLocked
        {
            get { return (m_taggingTemplate != null && m_taggingTemplate.TaggingPanel != null && m_taggingTemplate.TaggingPanel.Locked); }
            set
            {
                // Unlike the getter, this needs a template with a panel.
                if (m_taggingTemplate.TaggingPanel.Locked != value)
                {
                    m_taggingTemplate.TaggingPanel.Locked = value;
                    RaisePropertyChanged("PanelLocked");
                }
            }
        }
        #endregion

        /// <summary>
        /// Re-adds the most recently removed button of the current panel through AddButton. That
        /// raises PanelObjectAdded, selects the button and schedules a save. CanUndo is announced
        /// only once the stack empties.
        /// </summary>
        public void Undo()
        {
            if (m_deletedButtons[m_panelIndex].Count > 0)
            {
                TaggingButton button = m_deletedButtons[m_panelIndex].Pop();
                AddButton(button, false);
                if (m_deletedButtons[m_panelIndex].Count == 0)
                {
                    RaisePropertyChanged("CanUndo");
                }
            }
        }

        public bool CanUndo
        {
            // Deleted buttons can't be restored through this flag while the panel is locked.
            get { return (m_deletedButtons[m_panelIndex].Count > 0 && !PanelLocked); }
        }

        public void RemoveButton(TaggingButton button)
        {
            // Captured before removal for the same reason as in AddButton.
            bool currentCanAddButton = Panel.CanAddTool(PanelIndex);
            Panel.RemoveTool(PanelIndex, button);

            DeferredUpdateDB();

            if (PanelObjectRemoved != null)
            {
                PanelObjectRemoved(this, new PanelObjectEventArgs(button));
            }

            //the last object, which was selected, is removed from the panel, we need to set the LastObject to something else
            if (button == LastObject)
            {
                // The selection falls back to the panel's remaining last tool.
                LastObject = Panel.GetLastTool(PanelIndex);
            }

            if (currentCanAddButton != Panel.CanAddTool(PanelIndex))
            {
                RaisePropertyChanged("CanAddButton");
            }

            // The button is kept after removal so Undo can re-add the same instance.
            m_deletedButtons[m_panelIndex].Push(button);

            //we just added the first button to be deleted, undo is now enabled
            if (m_deletedButtons[m_panelIndex].Count == 1)
            {
                RaisePropertyChanged("CanUndo");
            }
        }

        public void ToggleSize(ITaggingTool o)
        {
            if (o is TaggingButton)
            {
                ToggleSize(o as TaggingButton);
            }
            else
                throw new InvalidCastException();
        }

        /// <summary>
        /// Cycles the button through a fixed table of width/height pairs in the order listed. For
        /// example, 2x2 (index 0) becomes 3x2. At 8x8 (index 14), (14 + 1) % 15 = 0 gives 2x2
        /// again. Any size not in the table resets to 2x2.
        /// </summary>
        public void ToggleSize(TaggingButton taggingButton)
        {
            //Define the size available
            int[,] availableButtonSize = new int[,] { { 2, 2 }, { 3, 2 }, { 2, 3 }, { 3, 3 }, 
                                                          { 4, 2 }, { 2, 4 }, { 4, 3 }, { 3, 4 }, 
                                                          { 4, 4 }, 
                                                          { 6, 4 }, { 4, 6 }, { 6, 6 }, 
                                                          { 8, 4 }, { 4, 8 }, { 8, 8 } 
                                                        };

            int currentIndex = -1;

            //Find the size in our collection
            for (int i = 0; i < availableButtonSize.Length / 2; i++)
            {
                if (taggingButton.Width == availableButtonSize[i, 0] && taggingButton.Height == availableButtonSize[i, 1])
                {
                    currentIndex = i;
                    break;
                }
            }

            //Change the button size, move to start if we're at the end of the cycle
            if (currentIndex != -1)
            {
                currentIndex = (currentIndex + 1) % (availableButtonSize.Length / 2);
                taggingButton.Width = availableButtonSize[currentIndex, 0];
                taggingButton.Height = availableButtonSize[currentIndex, 1];
            }
            else
            {
                taggingButton.Width = 2;
                taggingButton.Height = 2;
            }

            //Make sure the button will be fully visible at the new size
            if (!IsHorizontal)
            {
                // Pulls the button back inside a bound of twice the panel size. With PanelWidth
                // 10, a button at Left 18 that grows to Width 4 moves to Left 16. In horizontal
                // mode no clamping is done here.
                if (taggingButton.Left + taggingButton.Width > Panel.PanelWidth * 2)
                {
                    taggingButton.Left = Panel.PanelWidth * 2 - taggingButton.Width;
                }

                if (taggingButton.Top + taggingButton.Height > Panel.PanelHeight * 2)
                {
                    taggingButton.Top = Panel.PanelHeight * 2 - taggingButton.Height;
                }
            }

            DeferredUpdateDB();

            if (PanelObjectEdited != null)
            {
                PanelObjectEdited(this, new PanelObjectEventArgs(taggingButton));
            }
        }

        /// <summary>
        /// Base computes and applies the clamped position. This override adds the deferred save and
        /// the edited event.
        /// </summary>
        public override IntRect SetButtonPosition(TaggingButton taggingButton, int left, int top)
        {
            IntRect position = base.SetButtonPosition(taggingButton, left, top);

            DeferredUpdateDB();

            if (PanelObjectEdited != null)
            {
                PanelObjectEdited(this, new PanelObjectEventArgs(taggingButton));
            }
            return position;
        }

        /// <summary>
        /// Base performs the resize for the dragged anchor. This override adds the deferred save
        /// and the edited event.
        /// </summary>
        public override IntRect ResizeButton(TaggingButton taggingButton, int hitAnchor, int x, int y)
        {
            IntRect rect = base.ResizeButton(taggingButton, hitAnchor, x, y);

            DeferredUpdateDB();

            if (PanelObjectEdited != null)
            {
                PanelObjectEdited(this, new PanelObjectEventArgs(taggingButton));
            }

            return rect;
        }

        /// <summary>
        /// Update the database right now because we need the object to be persisted, not just in memory
        /// </summary>
        public void UpdateDBNow()
        {
            if (m_updateDBTimer != null)
            {
                // Dropping the pending timed call avoids a second, redundant write once the delay
                // ends.
                m_updateDBTimer.Cancel();
            }
            UpdateDB();
        }

        #region Custom methods

        protected void InitCommandBindings()
        {
        }

        protected void DeferredUpdateDB()
        {
            // Every edit passes the timer the same 1000 delay and an action that calls UpdateDB.
            m_updateDBTimer.TimedInvoke(1000, () => { UpdateDB(); });
        }

        private void UpdateDB()
        {
            // Without a template there is nothing to persist. Otherwise the template writes its
            // TaggingTemplate property.
            if (m_taggingTemplate != null)
            {
                m_taggingTemplate.UpdateDB(PresenterItemPropertyEnum.TaggingTemplate);
            }
        }
        #endregion
    }
}
