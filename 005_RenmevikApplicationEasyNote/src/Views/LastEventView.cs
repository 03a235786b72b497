/*
 * Shows the latest event of a tagging view model: a colour swatch, its name, keyword list and
 * position, with buttons to mark it favourite, delete it and, when the app configuration allows
 * editing notebook events, edit it. Assigning TaggingViewModel moves the PropertyChanged
 * subscription from the old model to the new one and redraws. Later LastEvent changes redraw
 * again. With no model every part is Gone. With a model but no event the parts are Invisible and
 * keep their space. The edit button is changed only when the configuration flag is on, so
 * otherwise it stays Gone from Initialize.
 */
using System.ComponentModel;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Java.Lang;
using AndroidX.Core.Content;

using Renmevik.Application.EasyNote.Converters;
using Renmevik.Common;
using static Renmevik.ViewModel.EasyNoteCommands;
using Renmevik.Model.Presenter;

namespace Renmevik.Application.EasyNote.Views
{
    public class LastEventView : LinearLayout
	{
		public LastEventView(Context context) :
			base(context)
		{
			Initialize();
		}

		public LastEventView(Context context, Android.Util.IAttributeSet attrs) :
			base(context, attrs)
		{
			Initialize();
		}

		/// <summary>
		/// Unsubscribing before reassigning stops a replaced model from still updating this view.
		/// The new delegate built for removal matches the old one because delegate equality
		/// compares target and method.
		/// </summary>
		public Base.TaggingViewModel TaggingViewModel
		{
			set
			{
				if (m_taggingViewModel != null)
				{
					m_taggingViewModel.PropertyChanged -= new PropertyChangedEventHandler(m_taggingViewModel_PropertyChanged);
				}

				m_taggingViewModel = value;

				if (m_taggingViewModel != null)
				{
					m_taggingViewModel.PropertyChanged += new PropertyChangedEventHandler(m_taggingViewModel_PropertyChanged);
				}

				UpdateLastEvent();
			}
		}

		void m_taggingViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only a change that the IsProperty check matches to LastEvent redraws the view.
			if (BindableObject.IsProperty(sender, e, nameof(Base.TaggingViewModel.LastEvent)))
			{
				UpdateLastEvent();
			}
		}
        /// <summary>
        /// Switches between Visible and Invisible, never Gone, so the row keeps its space. It does
        /// not look at whether an event exists, and the next UpdateLastEvent sets visibility again.
        /// </summary>
        public void ShowButtons(bool show)
        {
            if (show)
            {
				m_button_markAsFavorite.Visibility = ViewStates.Visible;
				m_button_deleteLastEvent.Visibility = ViewStates.Visible;
				if (EasyNoteApp.Current.ApplicationController.ApplicationViewModel.ApplicationConfiguration.AllowEditNotebookEvent)
				{
					m_button_editLastEvent.Visibility = ViewStates.Visible;
				}
            }
            else 
            {
				m_button_markAsFavorite.Visibility = ViewStates.Invisible;
				m_button_deleteLastEvent.Visibility = ViewStates.Invisible;
				if (EasyNoteApp.Current.ApplicationController.ApplicationViewModel.ApplicationConfiguration.AllowEditNotebookEvent)
				{
					m_button_editLastEvent.Visibility = ViewStates.Invisible;
				}
            }
        }

		void Initialize()
		{
			LayoutInflater inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
			var layout = inflater.Inflate(Resource.Layout.lastevent_info, this);

			m_view_lastEventColor = layout.FindViewById(Resource.Id.lastevent_name_color);
            m_textView_lastEventName = layout.FindViewById<TextView>(Resource.Id.lastevent_name);
			m_textView_lastEventKeywords = layout.FindViewById<TextView>(Resource.Id.lastevent_keywords);
			// This lookup runs on this view rather than on the inflated layout. Inflate with a
			// root returns that root, so both searches cover the same tree.
			m_textView_position = FindViewById<TextView>(Resource.Id.lastevent_time);
			m_button_markAsFavorite = layout.FindViewById<ImageButton>(Resource.Id.markFavoriteButton);
			m_button_markAsFavorite.Click += markAsFavorite_Click;
			m_button_markAsFavorite.SoundEffectsEnabled = false;

			m_button_deleteLastEvent = layout.FindViewById<ImageButton>(Resource.Id.deleteLastEventButton);
			m_button_deleteLastEvent.Click += deleteLastEvent_Click;
			m_button_deleteLastEvent.SoundEffectsEnabled = false;

			m_button_editLastEvent = layout.FindViewById<ImageButton>(Resource.Id.editLastEventButton);
			m_button_editLastEvent.Click += editLastEvent_Click;
            // The edit button is hidden with Gone here. Later updates change it only when the flag
            // is on, so otherwise it takes no space.
            if (!EasyNoteApp.Current.ApplicationController.ApplicationViewModel.ApplicationConfiguration.AllowEditNotebookEvent)
            {
				m_button_editLastEvent.Visibility = ViewStates.Gone;
			}
		}

		private void editLastEvent_Click(object sender, System.EventArgs e)
		{
			// Does nothing unless both a model and a last event exist.
			if (m_taggingViewModel != null && m_taggingViewModel.LastEvent != null)
			{
				EnterEventEditorModeCommand.Execute(m_taggingViewModel.LastEvent, this);
			}
		}

		private void markAsFavorite_Click(object sender, System.EventArgs e)
		{
			// UpdateIsFavorite is called straight after the command, so the icon and the bold name
			// show the new IsFavorite state at once.
			m_taggingViewModel.MarkSegmentAsFavoriteCommand.Execute(m_taggingViewModel.LastEvent,this);
			UpdateIsFavorite();
		}

        void deleteLastEvent_Click(object sender, System.EventArgs e)
		{
			// No redraw happens here. The view changes only if a LastEvent notification follows.
			m_taggingViewModel.DeleteSegmentCommand.Execute(m_taggingViewModel.LastEvent, this);
		}

		void UpdateLastEvent()
		{
			if (m_taggingViewModel != null)
			{
				IPresenterItemSegment lastEvent = m_taggingViewModel.LastEvent;
				if (lastEvent != null)
				{
					m_view_lastEventColor.SetBackgroundColor(ColorConverter.ToColor(Base.StyleProvider.GetStandardColor(lastEvent.Color)));
					m_textView_lastEventName.Text = lastEvent.Name;
					// The event's Extension is cast to PISegmentViewModel to read its keyword list
					// for display.
					m_textView_lastEventKeywords.Text = ((lastEvent.Extension as Base.PISegmentViewModel)).KeywordListForDisplay;
					m_textView_position.Text = m_taggingViewModel.LastEventPositionForDisplay;
					UpdateIsFavorite();
					m_view_lastEventColor.Visibility = ViewStates.Visible;
					m_textView_position.Visibility = ViewStates.Visible;
					m_textView_lastEventName.Visibility = ViewStates.Visible;
					m_textView_lastEventKeywords.Visibility = ViewStates.Visible;
					m_button_markAsFavorite.Visibility = ViewStates.Visible;
					m_button_deleteLastEvent.Visibility = ViewStates.Visible;
                    if (EasyNoteApp.Current.ApplicationController.ApplicationViewModel.ApplicationConfiguration.AllowEditNotebookEvent)
                    {
						m_button_editLastEvent.Visibility = ViewStates.Visible;
					}
				}
				else
				{
					// Invisible keeps the row's space, so the layout does not shift when an event
					// appears.
					m_view_lastEventColor.Visibility = ViewStates.Invisible;
					m_textView_position.Visibility = ViewStates.Invisible;
					m_textView_lastEventName.Visibility = ViewStates.Invisible;
					m_textView_lastEventKeywords.Visibility = ViewStates.Invisible;
					m_button_markAsFavorite.Visibility = ViewStates.Invisible;
					m_button_deleteLastEvent.Visibility = ViewStates.Invisible;
					if (EasyNoteApp.Current.ApplicationController.ApplicationViewModel.ApplicationConfiguration.AllowEditNotebookEvent)
					{
						m_button_editLastEvent.Visibility = ViewStates.Invisible;
					}
				}
			}
			else
			{
				// With no model, every part is Gone, including the edit button whatever the
				// configuration flag says.
				m_view_lastEventColor.Visibility = ViewStates.Gone;
				m_textView_lastEventName.Visibility = ViewStates.Gone;
				m_textView_position.Visibility = ViewStates.Gone;
				m_textView_lastEventKeywords.Visibility = ViewStates.Gone;
				m_button_markAsFavorite.Visibility = ViewStates.Gone;
				m_button_deleteLastEvent.Visibility = ViewStates.Gone;
				m_button_editLastEvent.Visibility = ViewStates.Gone;
			}
		}

		private void UpdateIsFavorite()
		{
			// Needs a non-null LastEvent. Its favourite state sets both the button icon and the
			// bold or normal style of the name.
			bool isFavorite = (m_taggingViewModel.LastEvent.Extension as Base.IPresenterItemSegmentViewModel).IsFavorite;
			m_button_markAsFavorite.SetImageDrawable(ContextCompat.GetDrawable(Context, isFavorite ? Resource.Drawable.icon_event_favorite_on : Resource.Drawable.icon_event_favorite_off));
			m_textView_lastEventName.SetTypeface(null, isFavorite ? Android.Graphics.TypefaceStyle.Bold : Android.Graphics.TypefaceStyle.Normal);
		}

		/// <summary>
		/// The model whose PropertyChanged this view listens to. Null hides every part.
		/// </summary>
		Base.TaggingViewModel m_taggingViewModel;

		View m_view_lastEventColor;
		TextView m_textView_lastEventName;
		TextView m_textView_lastEventKeywords;
		TextView m_textView_position;
		ImageButton m_button_markAsFavorite;
		ImageButton m_button_deleteLastEvent;
		ImageButton m_button_editLastEvent;
    }
}
