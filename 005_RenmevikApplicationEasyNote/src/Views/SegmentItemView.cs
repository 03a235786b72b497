/*
 * Displays one segment as a row with a color box, name, optional description, position, duration,
 * keyword list and a toolbar of delete, edit and favorite buttons. The toolbar is shown only while
 * the segment extension's IsSelected is true. Assigning SegmentViewModel moves the PropertyChanged
 * subscription from the old segment's extension to the new one, then copies every field into the
 * widgets. Detaching from the window assigns null, which drops the subscription. Button clicks
 * pass the segment to commands on the view model, and each IsSelected change re-runs the expand
 * logic without forcing it.
 */
namespace Renmevik.Application.EasyNote.Views
{
    using System;
    using Android.Content;
    using Android.Util;
    using Android.Widget;
    using Renmevik.Application.EasyNote.Adapters;
    using Renmevik.Application.EasyNote.Base;
    using Renmevik.Common;
    using Renmevik.Library.Base;
    using Renmevik.MonoDroidControl;
    using Renmevik.ViewModel.Presenter;
    using PISegmentViewModel = Renmevik.Application.EasyNote.Base.PISegmentViewModel;
    using Resource = Renmevik.Application.EasyNote.Resource;

    /// <summary>
    /// Display a segment in various places of the application
    /// </summary>
    public class SegmentItemView : LinearLayout
    {
        private Android.Views.View m_colorBox;
        private TextView m_textView_label;
        private TextView m_textView_description;
        private TextView m_textView_position;
        private TextView m_textView_duration;
        private TextView m_textView_stats;
        private ImageButton m_button_deleteEvent;
        private ImageButton m_button_markAsFavorite;
        private ImageButton m_button_editEvent;
        private LinearLayout m_listView_keywords;
        /// <summary>
        /// Its visibility doubles as the record of whether the row is currently expanded, since
        /// UpdateIsExpanded compares the selection state against it.
        /// </summary>
        private Android.Views.View m_toolbar;
        private Android.Views.View m_layout_infoPane;

        /// <summary>
        /// The click handlers and UpdateIsFavorite read this directly, so they rely on a view model
        /// having been assigned.
        /// </summary>
        private SegmentViewModel m_segmentViewModel;

        public SegmentItemView(Context context)
            : base(context)
        {
            Initialize();
        }

        public SegmentItemView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            this.Initialize();
        }

        private void Initialize()
        {
            // Inflating with this view as root attaches the layout's children here, so the
            // FindViewById calls on view and on this search the same tree.
            Android.Views.View view = Android.Views.LayoutInflater.From(Context).Inflate(Resource.Layout.ButtonSegment, this);

            m_toolbar = view.FindViewById(Resource.Id.toolbar);
            m_layout_infoPane = view.FindViewById(Resource.Id.layout_info_pane);

            m_button_deleteEvent = view.FindViewById<ImageButton>(Resource.Id.button_deleteEvent);
            m_button_deleteEvent.Click += deleteEvent_Click;

            m_button_editEvent = view.FindViewById<ImageButton>(Resource.Id.button_editEvent);
            m_button_editEvent.Click += editEvent_Click;
            // The configuration is read only once, at construction, so an existing row keeps the
            // edit button state it was built with.
            if (!EasyNoteApp.Current.ApplicationController.ApplicationViewModel.ApplicationConfiguration.AllowEditNotebookEvent)
            {
                m_button_editEvent.Visibility = Android.Views.ViewStates.Gone;
            }

            m_button_markAsFavorite = view.FindViewById<ImageButton>(Resource.Id.button_markAsFavorite);
            m_button_markAsFavorite.Click += markAsFavorite_Click;

            m_colorBox = FindViewById(Resource.Id.ColorBox);
            m_textView_label = FindViewById<TextView>(Resource.Id.TextView_Label);
            m_textView_description = FindViewById<TextView>(Resource.Id.TextView_Description);
            // The description starts hidden and ViewModelToView shows it only when the segment has
            // a non-empty description.
            m_textView_description.Visibility = Android.Views.ViewStates.Gone;
            m_textView_position = FindViewById<TextView>(Resource.Id.TextView_Position);
            m_textView_duration = FindViewById<TextView>(Resource.Id.TextView_Duration);
            m_textView_stats = FindViewById<TextView>(Resource.Id.TextView_Stats);
            m_textView_stats.Visibility = Android.Views.ViewStates.Gone;
            m_listView_keywords = FindViewById<LinearLayout>(Resource.Id.ListView_Keywords);
        }

        protected override void OnDetachedFromWindow()
        {
            // Assigning null through the property unsubscribes from the segment extension, so the
            // segment no longer holds a reference to this view through its event. ViewModelToView
            // then does nothing because the model is null.
            this.SegmentViewModel = null;
            base.OnDetachedFromWindow();
        }

        private void markAsFavorite_Click(object sender, EventArgs e)
        {
            m_segmentViewModel.MarkSegmentAsFavoriteCommand.Execute(m_segmentViewModel.Segment, this);
            // The star and the label weight are refreshed right after the command, since this view
            // observes only IsSelected changes on the segment.
            this.UpdateIsFavorite();
        }

        private void deleteEvent_Click(object sender, EventArgs e)
        {
            m_segmentViewModel.DeleteSegmentCommand.Execute(m_segmentViewModel.Segment, this);
        }

        private void editEvent_Click(object sender, EventArgs e)
        {
            m_segmentViewModel.EnterEventEditorModeCommand.Execute(m_segmentViewModel.Segment, this);
        }

        public SegmentViewModel SegmentViewModel
        {
            get
            {
                return m_segmentViewModel;
            }

            set
            {
                // The old subscription is removed before the field is replaced, so a reused view
                // stops reacting to a segment it no longer shows. The cast assumes every segment's
                // Extension is a PISegmentViewModel.
                if (m_segmentViewModel != null)
                {
                    ((PISegmentViewModel)m_segmentViewModel.Segment.Extension).PropertyChanged -= this.Segment_PropertyChanged;
                }

                m_segmentViewModel = value;

                if (m_segmentViewModel != null)
                {
                    ((PISegmentViewModel)m_segmentViewModel.Segment.Extension).PropertyChanged += this.Segment_PropertyChanged;
                }

                // This also runs when the value is null, in which case the widgets keep their
                // previous content.
                ViewModelToView();
            }
        }

        private void Segment_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only IsSelected matters here; every other property change is ignored.
            if (BindableObject.IsProperty(sender, e, "IsSelected"))
            {
                // No forcing, so the keywords are rebuilt only when the selection actually differs
                // from the toolbar's current visibility.
                UpdateIsExpanded(false);
            }
        }

        private void UpdateIsExpanded(bool force)
        {
            bool bIsExpanded = ((PISegmentViewModel)SegmentViewModel.Segment.Extension).IsSelected;
            bool bIsVisible = (m_toolbar.Visibility == Android.Views.ViewStates.Visible);

            // For example, if the segment is selected and the toolbar is Gone, the keywords are
            // rebuilt and the toolbar shown. If the segment is selected and the toolbar is already
            // Visible with force false, nothing happens.
            if ((bIsExpanded != bIsVisible) || force)
            {
                if (bIsExpanded)
                {
                    // Earlier keyword rows are cleared first so that expanding again does not
                    // duplicate them.
                    m_listView_keywords.RemoveAllViews();
                    Android.Views.LayoutInflater inflater = Android.Views.LayoutInflater.From(Context);
                    foreach (var keyword in m_segmentViewModel.Segment.KeywordList)
                    {
                        // Favorite keywords are left out of this list.
                        if (!PISegmentViewModel.IsFavoriteKeyword(keyword))
                        {
                            // Inflated with no parent, then attached explicitly through AddView
                            // below.
                            Android.Views.View listItemView = inflater.Inflate(Resource.Layout.TagKeywordInfo, null);
                            TextView textView_label = listItemView.FindViewById<TextView>(Resource.Id.TextView_Label);
                            // For a keyword pair with First "A" and Second "B", the text is "B
                            // (A)".
                            textView_label.Text = string.Format("{0} ({1})", keyword.Second, keyword.First);

                            m_listView_keywords.AddView(listItemView);
                        }
                    }
                }

                m_toolbar.Visibility = bIsExpanded ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
                // An expanded row gets the light red background, and a collapsed row goes
                // transparent.
                m_layout_infoPane.SetBackgroundResource(bIsExpanded ? Resource.Color.moduleLightBackgroundRed : Android.Resource.Color.Transparent);
            }
        }

        private void ViewModelToView()
        {
            if (m_segmentViewModel != null)
            {
                m_colorBox.SetBackgroundColor(m_segmentViewModel.Color);
                m_textView_label.Text = m_segmentViewModel.Segment.Name;
                m_textView_description.Text = m_segmentViewModel.Segment.Description;
                m_textView_description.Visibility = string.IsNullOrEmpty(m_segmentViewModel.Segment.Description) ? Android.Views.ViewStates.Gone : Android.Views.ViewStates.Visible;
                m_textView_duration.Text = m_segmentViewModel.DurationForDisplay;
                m_textView_position.Text = m_segmentViewModel.PositionForDisplay;
                m_textView_stats.Text = m_segmentViewModel.EventInstanceStatForDisplay;
                this.UpdateIsFavorite();
                // Forcing makes a newly bound model always rebuild the keywords and set the
                // toolbar, even when the reused view's toolbar visibility happens to match
                // already.
                this.UpdateIsExpanded(true);

                // The description's visibility and the keyword rows can change the row's height,
                // so layout is requested as well as a redraw.
                this.RequestLayout();
                this.Invalidate();
            }
        }

        private void UpdateIsFavorite()
        {
            bool hasFavoriteKeyword = m_segmentViewModel.HasFavoriteKeyword;

            // A filled star marks a segment with a favorite keyword, and an empty star marks one
            // without.
            m_button_markAsFavorite.SetImageDrawable(AndroidX.Core.Content.ContextCompat.GetDrawable(this.Context, hasFavoriteKeyword ? Resource.Drawable.star : Resource.Drawable.staroff));
            m_textView_label.SetTypeface(null, hasFavoriteKeyword ? Android.Graphics.TypefaceStyle.Bold : Android.Graphics.TypefaceStyle.Normal);
        }
    }
}
