/*
 * Lists a document's presenter items and keeps at most one segment selected, while playing short
 * sounds when a segment is deleted or its favourite mark changes. Two injected view models drive
 * it: EventListViewModel supplies the items for PISegmentAdapter and reports insertions and
 * removals, and DocumentViewModel raises the sound events. m_lastExpanded holds the one selected
 * item, and Toggle, the removal handler and UpdateList keep every IsSelected flag consistent with
 * it. UpdateList rebuilds the adapter on each resume and picks the scroll position: a scene chosen
 * on the summary tab, the selected segment, or the last item in tagging mode. The sound pool lives
 * from OnCreateView to OnDestroyView.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Util;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content.Res;
using Android.Media;

using Renmevik.Common;
using Renmevik.Application.EasyNote.Views;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Adapters;

using System.Timers;
using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.ViewModel.Presenter;

using Fragment = AndroidX.Fragment.App.Fragment;
using PISegmentViewModel = Renmevik.Application.EasyNote.Base.PISegmentViewModel;

namespace Renmevik.Application.EasyNote.Fragments
{
	class NotebookViewFragment : Fragment
	{
		#region Internal

		SoundPool m_soundPool;
		Dictionary<int, int> m_soundMap;
		const int MAX_STREAM = 2;
		const Android.Media.Stream STREAM_TYPE = Android.Media.Stream.Music;
		const float VOLUME = 100;

		/// <summary>
		/// Created only once. Maps raw resource ids to SoundPool sample ids so PlaySound can be
		/// called with resource ids.
		/// </summary>
		void InitSounds(Android.Content.Context context) {
			if (m_soundPool == null) {
				m_soundPool = new SoundPool(MAX_STREAM, STREAM_TYPE, (int)VOLUME);
				m_soundMap = new Dictionary<int, int>();
				m_soundMap.Add(Resource.Raw.bonk, m_soundPool.Load(context, Resource.Raw.bonk, 1));
				m_soundMap.Add(Resource.Raw.mark, m_soundPool.Load(context, Resource.Raw.mark, 1));
				m_soundMap.Add(Resource.Raw.chuck, m_soundPool.Load(context, Resource.Raw.chuck, 1));
			}
		}

		/// <summary>
		/// Ignored after the pool is released or for ids not loaded in InitSounds. Plays at full
		/// left and right volume, priority 1, with no loop and a playback rate of 2.0.
		/// </summary>
		void PlaySound(int id) {
			int soundID;
			if (m_soundPool != null && m_soundMap.TryGetValue(id, out soundID)) {
				m_soundPool.Play(soundID, 1f, 1f, 1, 0, 2.0f);
			}
		}

		#endregion

		#region Shared data between activities

		private DocumentViewModel m_vm;

		public ModuleController ModuleController {
			get;
			set;
		}
		
        public DocumentViewModel DocumentViewModel
        {
        	get { return m_vm; }
        	set { 
				if (m_vm != null) {
					m_vm.SegmentDeleted -= m_vm_SegmentDeleted;
					m_vm.SegmentMarkedAsFavorite -= m_vm_SegmentMarkedAsFavorite;
				}
				m_vm = value;
				if (m_vm != null) {
					m_vm.SegmentDeleted += m_vm_SegmentDeleted;
					m_vm.SegmentMarkedAsFavorite += m_vm_SegmentMarkedAsFavorite;
				}
			}
        }

		void m_vm_SegmentMarkedAsFavorite(object sender, DocumentViewModel.ReadOnlyEventArgs<bool> e)
        {
            // true plays the mark sound; false plays the bonk sound.
            PlaySound(e.Parameter ? Resource.Raw.mark : Resource.Raw.bonk);
		}

		void m_vm_SegmentDeleted(object sender, EventArgs e)
        {
            PlaySound(Resource.Raw.chuck);
		}

		EventListViewModel m_eventListViewModel;
		/// <summary>
		/// The setter moves the insert and remove subscriptions to the new list, then clears every
		/// selection flag in it.
		/// </summary>
		public EventListViewModel EventListViewModel {
			get { return m_eventListViewModel;}
			set {
				if (m_eventListViewModel != null) {
					m_eventListViewModel.PresenterItemAdded -= m_eventListViewModel_PresenterItemAdded;
					m_eventListViewModel.PresenterItemRemoved -= HandlePresenterItemRemoved;
				}
				m_eventListViewModel = value;
				if (m_eventListViewModel != null) {
					m_eventListViewModel.PresenterItemAdded += m_eventListViewModel_PresenterItemAdded;
					m_eventListViewModel.PresenterItemRemoved += HandlePresenterItemRemoved;
				}
				ResetSelection ();
			}
		}

		/// <summary>
		/// Only segments are handled. The item is inserted at the same index in the adapter,
		/// becomes the sole selection, and is scrolled into view.
		/// </summary>
		void m_eventListViewModel_PresenterItemAdded (object sender, PresenterItemEventArgs e)
		{
			if (m_listView != null && m_listView.Adapter != null && e.PresenterItem is IPresenterItemSegment) {
				(m_listView.Adapter as PISegmentAdapter).Insert(e.PresenterItem, e.Index);
				Toggle(e.PresenterItem);
				m_listView.RequestLayout();
				m_listView.SmoothScrollToPosition(e.Index);
			}
		}
		
		/// <summary>
		/// After a removal, selection moves to the nearest segment at or before the removed index,
		/// clamped to the last item. For example, removing index 5 and leaving 5 items starts the
		/// search at 4; if item 4 is not a segment it tries 3, and so on. If no segment is found,
		/// or the index is -1, nothing stays selected.
		/// </summary>
		void HandlePresenterItemRemoved (object sender, PresenterItemEventArgs e)
		{
			if (m_listView != null && m_listView.Adapter != null && e.PresenterItem is IPresenterItemSegment) {
				var adapter = m_listView.Adapter as PISegmentAdapter;
				adapter.Remove(e.PresenterItem);
				m_lastExpanded = null;
				var newIndex = e.Index;
				if (newIndex != -1) {
					var count = adapter.Count;
					if (newIndex >= count)
						newIndex = count - 1;
					if (newIndex > -1) {
						IPresenterItem p = null;
						while (newIndex > -1) {
							p = adapter.GetItem(newIndex);
							if (p is IPresenterItemSegment) {
								m_lastExpanded = p;
								break;
							}
							newIndex--;
						}
					}
					if (m_lastExpanded != null) {
						if (m_lastExpanded.Extension is PISegmentViewModel) {
							(m_lastExpanded.Extension as PISegmentViewModel).IsSelected = true;
							m_listView.RequestLayout();
						}
					}
				}
			}
		}
		
		#endregion // data between Activities
		
		#region Member variables

		private ListView m_listView;
		private RenmevikRelativeLayout m_view;
		private IPresenterItem m_lastExpanded;

		#endregion 

		#region Activity Main Life Cycle Events

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = inflater.Inflate (Renmevik.Application.EasyNote.Resource.Layout.NotebookViewFragment, container, false);
			m_view = view.FindViewById<RenmevikRelativeLayout>(Renmevik.Application.EasyNote.Resource.Id.rootLayout);
			m_listView = view.FindViewById<ListView> (Resource.Id.ListView);
			m_listView.ChoiceMode = ChoiceMode.Single;
			m_listView.ItemClick += listView_ItemClick;
			
			InitSounds(Activity);

			return view;
		}
		
		
		public override void OnDestroyView ()
		{
			if (m_soundPool != null) {
				m_soundPool.Dispose();
				m_soundPool = null;
			}

			m_soundMap.Clear();
			m_soundMap = null;

			if (m_listView != null) {
				m_listView.ItemClick -= listView_ItemClick;
			}
			m_listView = null;
			m_view = null;
			base.OnDestroyView ();
		}
		
		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			Activity.Title = Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.NotebookViewTitle;
		}

		public override void OnDestroy ()
		{
			base.OnDestroy ();
		}

		public override void OnResume ()
		{
			base.OnResume();
			UpdateList ();
		}

		public void ResetSelection() {
			if (EventListViewModel != null) {
				m_lastExpanded = null;
				foreach (var item in EventListViewModel.PresenterItemList) {
					if (item.Extension is PISegmentViewModel) {
						(item.Extension as PISegmentViewModel).IsSelected = false;
					}
				}
			}
		}

		/// <summary>
		/// The first pass keeps only the first selected segment and counts the items before it. So
		/// count is that item's index, or the full list length when nothing is selected. For
		/// example, a selection at index 3 gives count 3.
		/// </summary>
		void UpdateList()
		{
			if (EventListViewModel != null) {
				int count = 0;
				m_lastExpanded = null;
				foreach (var item in EventListViewModel.PresenterItemList) {
					if (item.Extension is PISegmentViewModel && (item.Extension as PISegmentViewModel).IsSelected) {
						if (m_lastExpanded == null) {
							m_lastExpanded = item;
						} else {
							(item.Extension as PISegmentViewModel).IsSelected = false;
						}
					}
					if (m_lastExpanded == null)
						count++;
				}

				// -1 means no scene was chosen; the value is used once and reset. The scroll
				// target adds, for each earlier scene, its segment count plus one item. For
				// example, earlier scenes of 3 and 4 segments give 4 + 5 = 9. Any selection is
				// cleared.
				var current = EasyNoteApp.Current.ApplicationController.SelectedScene;
				if (current != -1) {
					EasyNoteApp.Current.ApplicationController.SelectedScene = -1;
					
					int totalSegment = 0;
					for(int i = 0; i < current; i++) {
						totalSegment += DocumentViewModel.Document.SceneList[i].SegmentList.Count + 1;
					}
					
					count = totalSegment;
					if (m_lastExpanded != null) {
						(m_lastExpanded.Extension as PISegmentViewModel).IsSelected = false;
						m_lastExpanded = null;
					}
				} else if (DocumentViewModel is Renmevik.Application.EasyNote.Base.TaggingViewModel) {
					if (m_lastExpanded == null) {
						count = EventListViewModel.PresenterItemList.Count - 1;
						if (m_lastExpanded != null) {
							(m_lastExpanded.Extension as PISegmentViewModel).IsSelected = false;
							m_lastExpanded = null;
						}
						if (count > -1)
							m_lastExpanded = EventListViewModel.PresenterItemList[count];
						else
							m_lastExpanded = null;
						if (m_lastExpanded != null && m_lastExpanded.Extension is PISegmentViewModel) {
							(m_lastExpanded.Extension as PISegmentViewModel).IsSelected = true;
						}
					}
				}
				// A fresh adapter is built on every resume so it reflects the current list and
				// selection flags.
				m_listView.Adapter = new PISegmentAdapter(Activity, EventListViewModel, DocumentViewModel);
				m_listView.SetSelection(count);
				m_listView.SmoothScrollToPosition(count);
			}
		}

		public override void OnPause ()
		{
			base.OnPause ();
		}
		#endregion

		/// <summary>
		/// Deselects the previous item before selecting the new one, which keeps exactly one flag
		/// set. Toggling the selected item again leaves it selected.
		/// </summary>
		void Toggle(IPresenterItem item) {
			if (m_lastExpanded != null) {
				if (m_lastExpanded.Extension is PISegmentViewModel) {
					(m_lastExpanded.Extension as PISegmentViewModel).IsSelected = false;
				}
			}
			m_lastExpanded = item;
			if (m_lastExpanded != null) {
				if (m_lastExpanded.Extension is PISegmentViewModel) {
					(m_lastExpanded.Extension as PISegmentViewModel).IsSelected = true;
				}
			}
		}
		
		void Toggle(View view) {
			if (view is SegmentItemView) {
				var item = view as SegmentItemView;
				Toggle(item.SegmentViewModel.Segment);
			}
		}

		/// <summary>
		/// Clicks on rows that are not segments are ignored. RequestLayout makes the rows lay out
		/// again with their new selection state.
		/// </summary>
		void listView_ItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			if (e.View is SegmentItemView) {
				Toggle(e.View);
				m_listView.RequestLayout();
				m_listView.SmoothScrollToPosition(e.Position);
			}
		}
	}
}
