/*
 * Builds an event list from a flat list of presenter items, in which scene rows separate runs of
 * segment rows. On every GetView call, PISegmentAdapter wraps the item in a new SceneViewModel or
 * SegmentViewModel and hands it to a matching custom row view. The recycled view is reused only
 * when it is already of that kind. The view models turn scene dates, segment counts, cue times and
 * colors into display text.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Widget;

using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Base.Converters;
using Renmevik.Application.EasyNote.Converters;
using Renmevik.Application.EasyNote.Views;
using Renmevik.Common;
using Renmevik.Model.Presenter;
using Renmevik.ViewModel;

using View = Android.Views.View;
using ViewGroup = Android.Views.ViewGroup;

namespace Renmevik.Application.EasyNote.Adapters
{
	public class SceneViewModel : Java.Lang.Object
	{
		public SceneViewModel(IPresenterItemScene scene)
		{
			Scene = scene;
		}
		public IPresenterItemScene Scene
		{
			get;
			private set;
		}
		public float StartAngle;
		public float SweepAngle;
		public Color Color;

		public string SceneCreatedDate
		{
			get
			{
				// A scene created on the same local calendar day as its document shows only the
				// time. For example, a document and a scene both created that day, at 09:00 and
				// 14:30, give the short form of 14:30; otherwise the full date and time are shown
				// in the UI culture.
				DateTime sceneCreatedDate = Scene.CreatedDate.ToLocalTime();
				DateTime documentCreatedDate = Scene.ParentDocument.CreatedDate.ToLocalTime();
				if (sceneCreatedDate.Day == documentCreatedDate.Day &&
					documentCreatedDate.Year == sceneCreatedDate.Year &&
					documentCreatedDate.Month == sceneCreatedDate.Month)
				{
					return sceneCreatedDate.ToShortTimeString();
				}
				return sceneCreatedDate.ToString(System.Globalization.CultureInfo.CurrentUICulture);
			}
		}
		public string SceneSegmentCountForDisplay
		{
			get
			{
				// Counts above 1 use the plural format; 0 and 1 use the singular one. Either
				// format is filled with the number.
				int count = Scene.SegmentList.Count;
				return string.Format(count > 1 ? Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.EventList_SceneEventCountPlural : Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.EventList_SceneEventCount, count);
			}
		}
	}

	public class SegmentViewModel : Java.Lang.Object
	{
		public SegmentViewModel(IPresenterItemSegment segment)
		{
			Segment = segment;
		}

		public System.Windows.Input.RoutedCommand MarkSegmentAsFavoriteCommand
		{
			get
			{
				return Renmevik.ViewModel.EasyNoteCommands.MarkSegmentAsFavoriteCommand;
			}
		}
		public System.Windows.Input.RoutedCommand DeleteSegmentCommand
		{
			get
			{
				return Renmevik.ViewModel.PresenterCommands.DeleteSegmentCommand;
			}
		}
		public System.Windows.Input.RoutedCommand EnterEventEditorModeCommand
		{
			get
			{
				return Renmevik.ViewModel.EasyNoteCommands.EnterEventEditorModeCommand;
			}
		}

		public IPresenterItemSegment Segment { get; set; }

		public Color Color
		{
			get
			{
				// The segment's stored color is mapped through the style provider's standard
				// palette, then converted to an Android color.
				return Renmevik.Application.EasyNote.Converters.ColorConverter.ToColor(Renmevik.Application.EasyNote.Base.StyleProvider.GetStandardColor(Segment.Color));
			}
		}

		public string PositionForDisplay
		{
			get
			{
				return SportTimeConverter.TicksToString(Segment.CueIn);
			}
		}

		public string DurationForDisplay
		{
			get
			{
				// The duration is the tick difference, formatted like the position. For example, a
				// cue in at 10 s and a cue out at 25 s give 15 s.
				return SportTimeConverter.TicksToString(Segment.CueOut - Segment.CueIn);
			}
		}

		public string EventInstanceStatForDisplay { get; set; }

		public bool HasFavoriteKeyword
		{
			get
			{
				return PISegmentViewModel.HasFavoriteKeyword(Segment.KeywordList);
			}
		}
	}

	public class PISegmentAdapter : ArrayAdapter<IPresenterItem>
	{
		#region Constructors
		
		/// <summary>
		/// The list is backed directly by the event list view model's PresenterItemList.
		/// </summary>
		public PISegmentAdapter(Context context, EventListViewModel eventListViewModel, DocumentViewModel documentViewModel)
			: base (context, 2131493011, 2131296953, eventListViewModel.PresenterItemList)
		{
            m_eventListViewModel = eventListViewModel;
			m_documentViewModel = documentViewModel;
		}
       
		#endregion

       #region IListAdapter

   		public override View GetView(int position, View convertView, ViewGroup parent)
		{
            View view = null;
            IPresenterItem item = GetItem(position);
            if (item is IPresenterItemScene)
            {
                // A recycled scene view only gets a new view model; its DocumentViewModel is set
                // only when the view is first created.
                if (convertView is SceneItemNotebookView)
                {
                    (convertView as SceneItemNotebookView).SceneViewModel = new SceneViewModel(item as IPresenterItemScene);
                    view = convertView;
                }
                else
                {
                    view = new SceneItemNotebookView(this.Context)
                    {
                        SceneViewModel = new SceneViewModel(item as IPresenterItemScene),
						DocumentViewModel = m_documentViewModel,
                    };
                }
			    // Scene rows always get the same fixed background color.
			    view.SetBackgroundColor(new Color(207,223,223));
            }
            else if (item is IPresenterItemSegment)
            {
                // Segment view models are rebuilt on each call, so a value set on one, such as
                // EventInstanceStatForDisplay, does not carry over to the next binding.
                var viewModel = new SegmentViewModel(item as IPresenterItemSegment);
                if (convertView is SegmentItemView)
                {
                    (convertView as SegmentItemView).SegmentViewModel = viewModel;
                    view = convertView;
                }
                else
                {
                    view = new SegmentItemView(this.Context)
                    {
                        SegmentViewModel = viewModel,                    
                    };
                }
                var segmentRootView = view.FindViewById(2131296993);
                if (segmentRootView != null)
                {
                    // A segment directly followed by a scene, which is the last segment of its
                    // group, hides its root view; other segments show it. The final row has no
                    // next item, so it is not checked.
                    if (position < this.Count - 1)
                    {
                        var nextItem = GetItem(position + 1);
                        if (nextItem!=null && (nextItem is IPresenterItemScene))
                        {
                            segmentRootView.Visibility = Android.Views.ViewStates.Gone;
                        }
                        else
                        {
                            segmentRootView.Visibility = Android.Views.ViewStates.Visible;
                        }
                    }
                }
            }
            return view;           
		}
		#endregion

        private EventListViewModel m_eventListViewModel;
        private DocumentViewModel m_documentViewModel;

    }
}
