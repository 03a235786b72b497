#region Copyright and Namespaces
//*******************************************************

using System;
using System.Collections.Generic;
using System.Windows.Input;

using Renmevik.ViewModel.Presenter;
using Renmevik.Model.Presenter;
using Renmevik.ViewModel;

//*******************************************************
#endregion

namespace Renmevik.Application.EasyNote.Base
{
	public class EventListViewModel : DisposableViewModelBase
	{
        #region Constructor and Dispose

        //*******************************************************
        public EventListViewModel()
		{
            // Binds the toggle-selection routed command at both global and local scope, each time
            // to the same execute and can-execute handlers.
            InitCommandBindings();
		}

        protected override void DisposeDerived()
        {
            base.DisposeDerived();
        }

        //*******************************************************
        #endregion
        #region Properties

        public IPresenterItemMatch Document
        {
            get
            {
                return m_document;
            }
            set
            {
                // Reassigning the same document does nothing. A new one raises Document and then
                // rebuilds the flat list, which in turn raises PresenterItemList.
                if (m_document != value)
                {
                    m_document = value;
                    this.RaisePropertyChanged("Document");
                    BuildPresenterItemList();
                }
            }
        }

        /// <summary>
        /// Flat list shown by the view, holding each scene of the document followed by its
        /// segments. The instance is never replaced; it is cleared and refilled, and the On...
        /// methods edit it in place and report positions through the events.
        /// </summary>
        public List<IPresenterItem> PresenterItemList
        {
            get
            {
                return m_presenterItemList;
            }
        }

        #endregion
        #region Selection Toggle

        //*******************************************************
        public bool TogglePresenterItemSelection(IPresenterItem presenterItem)
        {
            // Returns false without touching the item when no document is loaded. Otherwise the
            // new state comes from flipping IsSelected on the item's Extension, which must be an
            // IPresenterItemViewModel; any other extension also yields false.
            if (m_document == null ||m_presenterItemList == null)
                return false;

            var vm = presenterItem.Extension as IPresenterItemViewModel;
            if (vm == null)
                return false;

            vm.IsSelected = !vm.IsSelected;
            return vm.IsSelected;
        }
        //*******************************************************
        #endregion
        #region Scene / Segment Updates

        //*******************************************************
        public void OnSceneAdded(IPresenterItemScene scene)
        {
            // Scenes always append at the end, so the position reported to listeners is the count
            // before the add: a list of 5 items reports position 5.
            int insertPos = m_presenterItemList.Count;
            m_presenterItemList.Add(scene);
            if (PresenterItemAdded != null)
                PresenterItemAdded(this, new PresenterItemEventArgs(scene, insertPos));
        }

        //*******************************************************
        public void OnSceneRemoved(IPresenterItemScene scene)
        {
            // The position is read before removal so listeners learn where the row was. If the
            // scene is not listed, IndexOf gives -1, nothing is removed and the event still
            // carries -1.
            int pos = m_presenterItemList.IndexOf(scene);
            m_presenterItemList.Remove(scene);
            if (PresenterItemRemoved != null)
                PresenterItemRemoved(this, new PresenterItemEventArgs(scene, pos));
        }
        
        //*******************************************************
        public void OnSegmentAdded(int insertPos, IPresenterItemSegment segment)
        {
            // An explicit insertPos is used as given; only -1 starts the search below for a place
            // among the trailing segments.
            int pos = insertPos;
            // Where to put the segment?
            if (insertPos == -1)
            {
                // At the end
                // Is the last item a segment?

                for (int i = m_presenterItemList.Count - 1; i >= 0; --i)
                {
                    // Is the last item a segment?
                    if (!(m_presenterItemList[i] is IPresenterItemSegment))
                    {
                        // Every trailing event starts later: the new one goes right after the
                        // scene row.
                        pos = i + 1;
                        break;
                    }

                    // Try to find the proper location, based on which is after (cuein of new segment > cuein of segment at pos i)
                    var checkedSegment = m_presenterItemList[i] as IPresenterItemSegment;
                    // Walks back over the trailing run of segments and stops at the first one
                    // whose cue-in is not later, so the new segment goes right after it and events
                    // of the same cue-in keep the order they were tagged in. Example: trailing
                    // cue-ins 10, 30, 50 and a new one at 40 give pos after 30.
                    if (checkedSegment.CueIn <= segment.CueIn)
                    {
                        // Item at index i has smaller or equal cue-in, goes after
                        pos = i + 1;
                        break;
                    }
                }
            }

            // Is pos still invalid? Empty, it goes at the end
            if (pos == -1)
            {
                // pos stays -1 when the list is empty, or when it holds only segments and every
                // one has a later cue-in; both cases append at Count.
                pos = m_presenterItemList.Count;
            }

            // Store added segment in the list at pos
            m_presenterItemList.Insert(pos, segment);
            // Listeners get the final index, so a view can insert its row at the same place.
            if (PresenterItemAdded != null)
                PresenterItemAdded(this, new PresenterItemEventArgs(segment, pos));
        }

        //*******************************************************
        public void OnSegmentRemoved(IPresenterItemScene parentScene, IPresenterItemSegment segment)
        {
            // As with scenes, the index is taken before removal and is -1 when the segment is not
            // listed.
            int pos = m_presenterItemList.IndexOf(segment);
            m_presenterItemList.Remove(segment);
            if (PresenterItemRemoved != null)
                PresenterItemRemoved(this, new PresenterItemEventArgs(segment, pos));
        }

        //*******************************************************
        public void OnSegmentEdited(IPresenterItemSegment segment)
        {
            // The list does not change here; listeners only get the current index to refresh that
            // row, or -1 if the segment is not listed.
            int index = m_presenterItemList.IndexOf(segment);
            if (PresenterItemEdited != null)
                PresenterItemEdited(this, new PresenterItemEventArgs(segment, index));
        }

        //*******************************************************
        #endregion
        #region Event Handling

        //*******************************************************
        public event PresenterItemEventHandler PresenterItemAdded;

        //*******************************************************
        public event PresenterItemEventHandler PresenterItemRemoved;

        //*******************************************************
        public event PresenterItemEventHandler PresenterItemEdited;

        //*******************************************************
        #endregion
        #region Private helpers

        //*******************************************************
        private void BuildPresenterItemList()
        {
            // With no document the method returns before Clear, so setting Document to null leaves
            // the previous rows in place.
            if (m_document == null)
                return;

            m_presenterItemList.Clear();

            // Each scene is followed directly by its own segments: scene A with two segments, then
            // scene B, gives A, a1, a2, B, and so on.
            foreach (var scene in m_document.SceneList)
            {
                m_presenterItemList.Add(scene);

                List<IPresenterItemSegment> segments = new List<IPresenterItemSegment>();
                foreach (var segment in scene.SegmentList)
                {
                    segments.Add(segment);
                }

                // Within a scene, segments are ordered here by creation date, whereas
                // OnSegmentAdded places later additions by cue-in.
                segments.Sort((x, y) => x.CreatedDate.CompareTo(y.CreatedDate));
                m_presenterItemList.AddRange(new List<IPresenterItem>(segments));
            }

            // Raised once after the refill, because a List<T> raises no change notifications of
            // its own.
            this.RaisePropertyChanged("PresenterItemList");
        }

        //*******************************************************
        protected void InitCommandBindings()
        {
            AddGlobalCommandBinding(TogglePresenterItemSelectionCommand, TogglePresenterItemSelection_Execute, TogglePresenterItemSelection_CanExecute);
            AddLocalCommandBinding(TogglePresenterItemSelectionCommand, TogglePresenterItemSelection_Execute, TogglePresenterItemSelection_CanExecute);
        }

        public RoutedCommand TogglePresenterItemSelectionCommand
        {
            get
            {
                return EasyNoteCommands.TogglePresenterItemSelectionCommand;
            }
        }

        private void TogglePresenterItemSelection_Execute(object sender, ExecutedRoutedEventArgs e)
        {
            // A parameter that is not an IPresenterItem becomes null here; CanExecute reports
            // false for such parameters. Marking the event handled stops the routed command from
            // travelling further.
            TogglePresenterItemSelection(e.Parameter as IPresenterItem);
            e.Handled = true;
        }

        private void TogglePresenterItemSelection_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = (e.Parameter is IPresenterItem);
        }

        //*******************************************************
        #endregion
        #region Internal members

        //*******************************************************
        private IPresenterItemMatch m_document = null;

        //*******************************************************
        private List<IPresenterItem> m_presenterItemList = new List<IPresenterItem>();

        //*******************************************************
        #endregion
    }
}
