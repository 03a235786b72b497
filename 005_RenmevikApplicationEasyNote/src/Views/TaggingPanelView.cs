/*
 * Shows the tagging buttons of one panel page from a view model and places each one from the view
 * model's rectangles, inset by a small margin. Assigning the view model subscribes to its
 * PropertyChanged, resets its layout and rebuilds the buttons, so KeywordBuilder, IsEditing and
 * PanelIndex are read at that moment. In edit mode, touches go to OnTouch: Down picks a button or
 * a corner anchor, Move shows the button or a translucent shadow at the snapped target, and Up
 * writes the new position or size back to the view model. Outside edit mode, clicks and long
 * clicks are forwarded through ButtonClicked.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Converters;
using Renmevik.Application.EasyNote.Drawables;
using Renmevik.Common;
using Renmevik.Control.Presenter;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;
using Renmevik.Library;

namespace Renmevik.Application.EasyNote.Views
{
	public class TaggingPanelView : ViewGroup, View.IOnTouchListener
	{
		/// <summary>
		/// Inset in pixels on each side of a view model rectangle, so neighbouring buttons show a
		/// 4-pixel gap; e.g. rect (0,0,100,50) becomes Layout(2,2,98,48).
		/// </summary>
		private const int margin = 2;

		/// <summary>
		/// Translucent preview of where a dragged or resized button will land; it is set to Gone
		/// when a gesture is committed.
		/// </summary>
		private View m_shadowObject = null;

		private IKeywordBuilder m_keywordBuilder = null;

		/// <summary>
		/// Button views only; the shadow and anchors are children too but are kept out of this
		/// list, so loops that cast its entries to TaggingButtonView see only buttons.
		/// </summary>
		private List<View> m_objectViews = new List<View>();

		private TaggingPanelViewModelBase m_taggingPanelViewModelBase = null;

		/// <summary>
		/// Mirrors Panel.Locked; while true, Move and Up change nothing and every button press is
		/// reported as a long click.
		/// </summary>
		private bool m_locked = false;

		/// <summary>
		/// Four resize handles whose list index is the corner passed to the view model: 0 top-left,
		/// 1 top-right, 2 bottom-left, 3 bottom-right, as placed by MoveAnchors.
		/// </summary>
		private List<View> m_anchors = new List<View>();
		/// <summary>
		/// Replaced in Initialize by 32 dp converted to pixels.
		/// </summary>
		private double m_anchorSize = 32.0f;

		private IStatsProvider m_statsProvider = null;

		private View m_animateButtonView = null;

		private bool m_enablePanel = true;

		/// <summary>
		/// Distance from the touch point to the touched view's top-left corner at Down, so the
		/// finger keeps the same spot on the button while it moves.
		/// </summary>
		private double m_xOffset;
		private double m_yOffset;

		/// <summary>
		/// Raw touch position at Down; resize deltas in Move and Up are measured from it.
		/// </summary>
		private double m_startRawX;
		private double m_startRawY;

		/// <summary>
		/// Time of the last Down on a button, used to detect a second press within 200 ms.
		/// </summary>
		private DateTimeOffset m_startInteraction;

		private TaggingButtonView m_lastObjectView = null;

		/// <summary>
		/// Button the anchors are attached to, or null when none are shown; m_hitAnchor is the
		/// anchor index grabbed at Down, or -1 when a button was touched.
		/// </summary>
		private View m_anchorButton = null;
		private int m_hitAnchor = -1;

		/// <summary>
		/// Receives the pressed button; longClick is true for long clicks and for second presses in
		/// edit mode.
		/// </summary>
		public delegate void ClickAction(TaggingButton button, bool longClick);
		public ClickAction ButtonClicked {
			get;
			set;
		}

		public TaggingPanelView(Context context) : base(context)
		{
			Initialize();
		}
		public TaggingPanelView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}
		public TaggingPanelView(Context context, IAttributeSet attrs, int defStyle): base(context, attrs, defStyle)
		{
			Initialize();
		}

		/// <summary>
		/// Run by every constructor: creates the hidden shadow and four hidden anchors as permanent
		/// children, and routes anchor touches to OnTouch.
		/// </summary>
		void Initialize()
		{
			m_anchorSize = PixelConversion.DPToPixel(32,Context);

			this.SetPadding(1, 1, 1, 1);
			this.PanelIndex = 0;
			
			m_shadowObject = new View(this.Context);
			m_shadowObject.Visibility = ViewStates.Gone;
			AddView(m_shadowObject);

			for (int i = 0; i < 4; i++) {
				View anchor = new AnchorView(Context);
				anchor.Visibility = ViewStates.Gone;
				anchor.SetOnTouchListener(this);
				m_anchors.Add(anchor);
				AddView(anchor);
			}
		}

		public IKeywordBuilder KeywordBuilder {
			set { m_keywordBuilder = value; }
		}

		public TaggingPanelViewModelBase TaggingPanelViewModelBase {
			get { return m_taggingPanelViewModelBase; }
			// Replacing a model unsubscribes the old one and clears the lock flag; a non-null
			// model then has its layout reset and the panel rebuilt at once.
			set {
				if (m_taggingPanelViewModelBase != null) {
					m_taggingPanelViewModelBase.PropertyChanged -= m_taggingPanelViewModelBase_PropertyChanged;
					m_locked = false;
				}

				m_taggingPanelViewModelBase = value;

				if (m_taggingPanelViewModelBase != null) {
					m_taggingPanelViewModelBase.PropertyChanged += m_taggingPanelViewModelBase_PropertyChanged;
					m_taggingPanelViewModelBase.ResetLayout();
					PopulatePanel();
				}
			}
		}
		
		public bool IsEditing {
			get; set;
		}

		private int ShadowAlpha {
			get { return 127; }
		}

		private int ButtonAlpha {
			// Buttons are slightly translucent (223) in edit mode and opaque otherwise; the value
			// is handed to each view when it is created.
			get { return IsEditing ? 223 : 255; }
		}

		public int PanelIndex {
			get; set;
		}
		
		public void RefreshPanel() {
			UpdateButtons();
		}

		public void UpdateStats()
		{
			foreach (var o in m_objectViews) {
				this.UpdateButtonStats(o as TaggingButtonView);
			}
		}
		
		/// <summary>
		/// With no stats provider the count falls back to 0.
		/// </summary>
		private void UpdateButtonStats(TaggingButtonView taggingButtonView) {
			int segmentCount = 0;
			if (m_statsProvider != null) {
				segmentCount = m_statsProvider.GetSegmentCount(taggingButtonView.KeywordList);
			}
			taggingButtonView.SetStats(segmentCount);
		}

		/// <summary>
		/// Refreshes every button's enabled state, then paints the panel white when enabled or grey
		/// when disabled.
		/// </summary>
		public void EnablePanel(bool enablePanel) {
			m_enablePanel = enablePanel;
			UpdateButtons();
			if (m_enablePanel) {
				this.SetBackgroundColor(new Android.Graphics.Color(255,255,255));
			} else {
				this.SetBackgroundColor(new Android.Graphics.Color(125, 126, 126));
			}
		}

		/// <summary>
		/// Switch buttons are skipped; HighlightButtons handles them. With no segment or keyword
		/// list, every other button is unhighlighted; otherwise each is highlighted when its
		/// keywords are found in the segment.
		/// </summary>
		public void HighlightKeywords(IPresenterItemSegment segment)
		{
			if (segment == null || segment.KeywordList == null) {
				foreach (var o in m_objectViews) {
					TaggingButtonView taggingButtonView = o as TaggingButtonView;
					if (taggingButtonView.TaggingButton.Behavior != ButtonTemplateBehavior.Switch) {
						taggingButtonView.SetHighlight(false);
					}
				}
			} else {
				foreach (var o in m_objectViews) {
					TaggingButtonView taggingButtonView = o as TaggingButtonView;
					if (taggingButtonView.TaggingButton.Behavior != ButtonTemplateBehavior.Switch) {
						bool highlighted = TaggingViewModel.FindKeywords(segment, taggingButtonView.KeywordList);
						taggingButtonView.SetHighlight(highlighted);
					}
				}
			}
		}

		/// <summary>
		/// Only Switch buttons are touched: each is highlighted when it appears in the given
		/// collection (compared by reference) and unhighlighted otherwise.
		/// </summary>
		public void HighlightButtons(ReadOnlyCollection<TaggingButton> buttons) {
			foreach (var o in m_objectViews) {
				TaggingButtonView taggingButtonView = o as TaggingButtonView;
				if (taggingButtonView.TaggingButton.Behavior == ButtonTemplateBehavior.Switch) {
					bool highlighted = false;
					foreach (var b in buttons) {
						highlighted = b == taggingButtonView.TaggingButton;
						if (highlighted) {
							break;
						}
					}
					taggingButtonView.SetHighlight(highlighted);
				}
			}
		}

		/// <summary>
		/// Only buttons whose keyword list matches the changed keyword lists recompute their
		/// segment count.
		/// </summary>
		public void UpdateKeywordStats(IKeywordListList kwl)
		{
			foreach (var o in m_objectViews) {
				TaggingButtonView taggingButtonView = o as TaggingButtonView;
				if (TaggingViewModel.FindKeywords(kwl, taggingButtonView.KeywordList)) {
					UpdateButtonStats(taggingButtonView);
				}
			}
		}

		/// <summary>
		/// Panel rebuilds all button views, PanelLocked copies the lock and hides the anchors, and
		/// LastObject moves the highlight and the anchors.
		/// </summary>
		void m_taggingPanelViewModelBase_PropertyChanged(object sender, PropertyChangedEventArgs e) {
			if (BindableObject.IsProperty(sender, e, "Panel")) {
				PopulatePanel();
			} else if (BindableObject.IsProperty(sender, e, "PanelLocked")) {
				m_locked = m_taggingPanelViewModelBase.Panel.Locked;
				ShowAnchors(null);
			} else if (BindableObject.IsProperty(sender, e, "LastObject")) {
				UpdateLastObject();
			}
		}

		/// <summary>
		/// Clears the button views, creates one per tool on page PanelIndex, refreshes stats and
		/// the last-object highlight, and requests a layout so OnLayout can place them.
		/// </summary>
		void PopulatePanel() {
			RemoveAllObjects();
			if (m_taggingPanelViewModelBase != null && m_taggingPanelViewModelBase.Panel != null) {
				m_locked = m_taggingPanelViewModelBase.Panel.Locked;
				foreach (ITaggingTool tool in m_taggingPanelViewModelBase.Panel.GetPanel(PanelIndex)) {
					AddObject(tool);
				}
			}
			UpdateStats();
			UpdateLastObject();
			this.RequestLayout();
		}

		/// <summary>
		/// Matches buttons by reference against the view model's LastObject; with no match the
		/// highlight is cleared. Anchors follow the highlighted button only while unlocked.
		/// </summary>
		void UpdateLastObject() {
			TaggingButtonView lastObjectView = null;
			
			// find and highlight last added object
			foreach (View view in m_objectViews) {
				if(view is TaggingButtonView) {
					TaggingButtonView button = view as TaggingButtonView;
					if(button.TaggingButton == m_taggingPanelViewModelBase.LastObject) {
						lastObjectView = button;
						break;
					}
				}
			}
			
			HighlightObjectView(lastObjectView);
			
			if(!m_locked) {
				ShowAnchors(lastObjectView);
			}
		}

		public IStatsProvider StatsProvider {
			get { return m_statsProvider; }
			set {
				m_statsProvider = value;
				UpdateStats();
			}
		}

		/// <summary>
		/// Only button views are removed; the shadow and anchors stay as children.
		/// </summary>
		public void RemoveAllObjects()
		{
			if( m_objectViews != null ) {
				foreach(View view in m_objectViews) {
					RemoveView(view);
				}
				m_objectViews.Clear();
			}
		}

		private void UpdateButtons()
		{
			if (m_objectViews != null) {
				foreach (View o in m_objectViews) {
					if (o is TaggingButtonView) {
						TaggingButtonView taggingButtonView = o as TaggingButtonView;
						UpdateButtonEnabled(taggingButtonView);

					}
				}

				// Highlighting is skipped while no view model or panel is set.
				if (m_taggingPanelViewModelBase != null && m_taggingPanelViewModelBase.Panel != null) {
					HighlightButtons(m_taggingPanelViewModelBase.Panel.PermanentButtons);
				}
			}
		}

		/// <summary>
		/// A button is enabled while editing, when it is not a keyword-schema object, or when the
		/// panel is enabled; disabling the panel therefore only turns off keyword-schema buttons
		/// outside edit mode.
		/// </summary>
		private void UpdateButtonEnabled(TaggingButtonView taggingButtonView) {
			taggingButtonView.EnableButton(IsEditing || !((PanelObject)taggingButtonView.TaggingButton).IsKeywordSchema || m_enablePanel);
		}

		// add object
		public void AddObject(ITaggingTool o)
		{
			if (o is TaggingButton) {
				AddButton(o as TaggingButton);
			} else {
				throw new InvalidCastException();
			}
		}

		// remove an existing element
		public void RemoveObject(ITaggingTool o)
		{
			if(o is TaggingButton) {
				RemoveButton(o as TaggingButton);
			} else {
				throw new InvalidCastException();
			}
		}

		//update stats (and eventually highlight)
		public void UpdateObject(PanelObject o)
		{
			if (o is TaggingButton) {
				UpdateButton(o as TaggingButton);
			} else {
				throw new InvalidCastException();
			}
		}

		// add a tagging button
		public void AddButton(TaggingButton taggingButton)
		{
			// Without a keyword builder the view gets a null keyword list.
			IKeywordListList kbList = null;
			if (m_keywordBuilder != null) {
				kbList = m_keywordBuilder.ToKeywordList(taggingButton);
			}

			// Edit mode creates an edit view whose touches go to OnTouch for dragging; normal mode
			// wires click and long click to ButtonClicked.
			TaggingButtonView buttonView;
			if (!IsEditing) {
				buttonView = new TaggingButtonView(Context);
				buttonView.TaggingButton = taggingButton;
				buttonView.KeywordList = kbList;
				buttonView.ButtonAlpha = ButtonAlpha;
			} else {
				buttonView = new TaggingButtonEditView(Context);
				buttonView.TaggingButton = taggingButton;
				buttonView.KeywordList = kbList;
				buttonView.ButtonAlpha = ButtonAlpha;
			}
			buttonView.SoundEffectsEnabled = false;
			AddView(buttonView);
			
			UpdateButtonEnabled(buttonView);
			
			if (IsEditing) {
				buttonView.SetOnTouchListener(this);
			} else {
				buttonView.Click += this.buttonView_Click;
				buttonView.LongClick += this.buttonView_LongClick;
			}
			
			m_objectViews.Add(buttonView);
			
			// Buttons added before the view model's layout is sized are placed later by OnLayout.
			if (TaggingPanelViewModelBase.IsLayoutInitialized) {
				IntRect r = TaggingPanelViewModelBase.GetButtonPosition(taggingButton);
				buttonView.Layout(r.X + margin, r.Y + margin, r.X + r.Width - margin, r.Y + r.Height - margin);
			}
		}

		// remove a tagging button
		public void RemoveButton(TaggingButton taggingButton)
		{
			// Removes the first view bound to this button and hides the anchors; returning right
			// after Remove stops the foreach from continuing over the changed list.
			foreach(View view in m_objectViews) {
				if (view is TaggingButtonView && (view as TaggingButtonView).TaggingButton == taggingButton) {
					this.RemoveView(view);
					ShowAnchors(null);
					m_objectViews.Remove(view);
					return;
				}
			}
		}

		// layout & refresh

		public void UpdateButton(TaggingButton taggingButton)
		{
			// Reads the button's rectangle again from the view model and applies it without
			// animation, then moves the anchors if they sit on this button.
			foreach(View view in m_objectViews) {
				if( view is TaggingButtonView ) {
					TaggingButtonView taggingButtonView = view as TaggingButtonView;
					if( taggingButtonView.TaggingButton == taggingButton ) {
						IntRect rect = TaggingPanelViewModelBase.GetButtonPosition(taggingButton);
						AnimLayout(taggingButtonView, rect, false);
						// this ensures that the anchors also get updated
						if (taggingButtonView == m_anchorButton) {
							MoveAnchors(m_anchorButton);
						}
						break;
					}
				}
			}
		}

		public void AnimateButton(TaggingButton taggingButton)
		{
			// Only one button pulses at a time, so the previous animation is cleared first.
			if (m_animateButtonView != null) {
				m_animateButtonView.ClearAnimation();
				m_animateButtonView = null;
			}
			foreach (View view in m_objectViews) {
				if (view is TaggingButtonView) {
					TaggingButtonView taggingButtonView = view as TaggingButtonView;
					if (taggingButtonView.TaggingButton == taggingButton) {
						m_animateButtonView = taggingButtonView;
						break;
					}
				}
			}
			// The matching view fades between full and quarter opacity in 500 ms steps, reversing
			// forever until the next call; with no match nothing animates.
			if (m_animateButtonView != null) {
				var anim = new AlphaAnimation(1.0f, 0.25f);
				anim.Duration = 500;
				anim.RepeatMode = RepeatMode.Reverse;
				anim.RepeatCount = Animation.Infinite;
				m_animateButtonView.StartAnimation(anim);
			}
		}

		void buttonView_LongClick (object sender, View.LongClickEventArgs e)
		{
			// Only views created outside edit mode subscribe to this, so the sender is a
			// TaggingButtonView.
			var taggingButtonView = sender as TaggingButtonView;
			if (ButtonClicked != null) {
				ButtonClicked(taggingButtonView.TaggingButton, true);
			}
		}

		void buttonView_Click (object sender, EventArgs e)
		{
			var taggingButtonView = sender as TaggingButtonView;
			if (ButtonClicked != null) {
				ButtonClicked(taggingButtonView.TaggingButton, false);
			}
		}

		protected override void OnLayout(bool changed, int l, int t, int r, int b)
		{
			// Lays out again only when a panel exists and the view model's size is uninitialized
			// or differs from this view's; the size is handed over before any button rectangle is
			// read. In edit mode the background becomes a grid drawable built from the tile
			// counts.
			if( TaggingPanelViewModelBase != null &&
				TaggingPanelViewModelBase.Panel != null &&
			    (!TaggingPanelViewModelBase.IsLayoutInitialized ||
			    TaggingPanelViewModelBase.Width != this.Width ||
			    TaggingPanelViewModelBase.Height != this.Height)) {

				TaggingPanelViewModelBase.SetLayoutSize(this.Width, this.Height);

				foreach(View view in m_objectViews) {
					TaggingButton taggingTool = (view as TaggingButtonView).TaggingButton;
					IntRect rect = TaggingPanelViewModelBase.GetButtonPosition(taggingTool);
					view.Layout(rect.X + margin, rect.Y + margin, rect.X + rect.Width - margin, rect.Y + rect.Height - margin);
				}

				// we also need to update the anchor positions
				if (m_anchorButton != null) {
					MoveAnchors(m_anchorButton);
				}

				if (IsEditing) {
					this.Background = new TaggingPanelDrawable(this.Width, this.Height, TaggingPanelViewModelBase.CountTileWidth, TaggingPanelViewModelBase.CountTileHeight);
				}
			}
		}
		
		void ShowAnchors(View button) {
			
			// Does nothing when the target already holds the anchors. Otherwise it hides all
			// anchors, records the target and, if it is non-null, shows only the fourth
			// (bottom-right) anchor and positions all four.
			if (button != m_anchorButton) {
				
				// disables anchors
				if(m_anchorButton != null) {
					foreach(View anchor in m_anchors) {
						anchor.Visibility = ViewStates.Gone;
					}
				}
				
				m_anchorButton = button;
				
				if(m_anchorButton != null) {
					
					int anchorIndex = 0;
					foreach(View anchor in m_anchors) {
						
						if (anchorIndex == 3) {
							anchor.Visibility = ViewStates.Visible;
						}
						anchorIndex ++;
					}
						
					
					MoveAnchors(m_anchorButton);
				}
			}
		}
		
		/// <summary>
		/// Centres each anchor on a corner of the view and brings it above the buttons. E.g. with
		/// 32 px anchors and a view at (100,50) that is 80 wide, anchor 1 spans (164,34) to
		/// (196,66).
		/// </summary>
		void MoveAnchors(View view) {
			if (view != null) {
				int index = 0;
				
				foreach(View anchor in m_anchors) {
					Rect r = new Rect(0, 0, (int)m_anchorSize, (int)m_anchorSize);
					int left = view.Left;
					int top = view.Top;
					if (index != 0) {
						if(index == 1) {
							left += view.Width;
						} else if(index == 2) {
							top += view.Height;
						} else if(index == 3) {
							left += view.Width;
							top += view.Height;
						}
					}
					index ++;
					
					anchor.BringToFront();

					r.Offset(left - (int)(m_anchorSize / 2), top - (int)(m_anchorSize / 2));
					anchor.Layout(r.Left, r.Top, r.Right, r.Bottom);
				}
			}
		}

		/// <summary>
		/// Moves the single highlight from the previous last object to the new one; null only
		/// clears it.
		/// </summary>
		void HighlightObjectView(TaggingButtonView lastObjectView) {
			if (m_lastObjectView != lastObjectView) {
				if(m_lastObjectView != null) {
					m_lastObjectView.SetHighlight(false);
				}

				m_lastObjectView = lastObjectView;

				if(m_lastObjectView != null) {
					m_lastObjectView.SetHighlight(true);
				}
			}
		}

		/// <summary>
		/// Handles touches from anchors and from edit-mode buttons. Down records the start and
		/// chooses between resizing (anchor hit) and moving, Move follows the finger and previews
		/// the result, and Up commits it to the view model. Returning true keeps the rest of the
		/// gesture coming here.
		/// </summary>
		public bool OnTouch(View v, MotionEvent e) {
			if (TaggingPanelViewModelBase != null) {
				switch (e.Action) {
				case MotionEventActions.Down :
					m_startRawX = e.RawX;
					m_startRawY = e.RawY;
					m_hitAnchor = -1;

					// Finds whether the touched view is one of the anchors.
					int anchorIndex = 0;
					foreach(View anchor in m_anchors) {
						if (anchor == v) {
							m_hitAnchor = anchorIndex;
							break;
						}
						anchorIndex ++;
					}
					
					// Anchor hit: offsets are taken against the anchored button, and the shadow
					// starts over that button's current rectangle in its color at half alpha.
					if (m_hitAnchor != -1) {
						// anchor button x pos
						if (m_anchorButton is TaggingButtonView) {
							TaggingButtonView taggingButtonView = m_anchorButton as TaggingButtonView;
							
							m_xOffset = e.RawX - m_anchorButton.Left;
							m_yOffset = e.RawY - m_anchorButton.Top;
							
							m_shadowObject.SetBackgroundColor(ColorConverter.ToColor(Control.Presenter.Style.GetStandardColor(taggingButtonView.TaggingButton.ColorTag), ShadowAlpha));
							
							m_shadowObject.Visibility = ViewStates.Visible;
							IntRect r = TaggingPanelViewModelBase.GetButtonPosition(taggingButtonView.TaggingButton);
							m_shadowObject.Layout(r.X + margin, r.Y + margin, r.X + r.Width - margin, r.Y + r.Height - margin);
						}
					} else {
						// A touch at raw x 230 on a button whose Left is 200 gives an offset of
						// 30, so moving to 330 puts Left at 300.
						m_xOffset = e.RawX - v.Left;
						m_yOffset = e.RawY - v.Top;
						
						// move shadow object to front
						m_shadowObject.BringToFront();
						v.BringToFront();
						
						// highlight new button - no asking if button is already selected (does not work for touch events)
						
						if (v is TaggingButtonView) {
							TaggingButtonView taggingButtonView = v as TaggingButtonView;
							
							// second press
							if (m_locked || (DateTimeOffset.UtcNow - m_startInteraction < 
							                 TimeSpan.FromMilliseconds(200) && m_lastObjectView != null && taggingButtonView == m_lastObjectView)) {
								TaggingPanelViewModelBase.LastObject = taggingButtonView.TaggingButton;

								if(this.ButtonClicked != null) {
									ButtonClicked(taggingButtonView.TaggingButton, true);
								}
							// first press
							} else {
								// A first press only selects the button; the LastObject change
								// highlights it and attaches the anchors through PropertyChanged.
								TaggingPanelViewModelBase.LastObject = taggingButtonView.TaggingButton;
								
								// updates shadow object position
								if (!m_locked) {
									int left = (int)(e.RawX - m_xOffset);
									int top = (int)(e.RawY - m_yOffset);
									
									// The position is clamped with the margin added to the size,
									// then snapped by GetConstrainedButtonPosition for the shadow.
									TaggingPanelViewModelBase.ConstraintButtonPosition(left - margin, top - margin, v.Width + margin * 2, v.Height + margin * 2, ref left, ref top);
									IntRect rect = TaggingPanelViewModelBase.GetConstrainedButtonPosition(taggingButtonView.TaggingButton, left, top);

									m_shadowObject.SetBackgroundColor(ColorConverter.ToColor(Control.Presenter.Style.GetStandardColor(taggingButtonView.TaggingButton.ColorTag), ShadowAlpha));
									m_shadowObject.Visibility = ViewStates.Visible;
									m_shadowObject.Layout(rect.X + margin , rect.Y + margin, rect.X + rect.Width - margin, rect.Y + rect.Height - margin);
								}
							}
						}
						// Set on every button Down so the next press can be timed.
						m_startInteraction = DateTimeOffset.UtcNow;
					}
					break;
				case MotionEventActions.Up :
					if (!m_locked) {
						// A resize is committed through ResizeButton using the total drag since
						// Down, then the button and anchors are laid out again.
						if (m_hitAnchor != -1) {
							// resize button
							int xTranslate = (int)(e.RawX - m_startRawX);
							int yTranslate = (int)(e.RawY - m_startRawY);
							if (m_anchorButton is TaggingButtonView) {
								TaggingButtonView taggingButtonView = m_anchorButton as TaggingButtonView;
								IntRect resized = TaggingPanelViewModelBase.ResizeButton(taggingButtonView.TaggingButton, m_hitAnchor, xTranslate, yTranslate);
								m_anchorButton.Layout(resized.X, resized.Y, resized.X + resized.Width, resized.Y + resized.Height);
								MoveAnchors(m_anchorButton);
							}
							m_shadowObject.Visibility = ViewStates.Gone; // TEMP NECESSARY to avoid anim glitch when applied resize constraints
						} else if (m_anchorButton is TaggingButtonView) {

							// If the target cell holds another button, that button is moved to the
							// dragged button's old position first and the dragged one is then
							// stored at the new position, so the two swap.
							TaggingButtonView taggingButtonView = v as TaggingButtonView;

							// move button
							int left = (int)(e.RawX - m_xOffset);
							int top = (int)(e.RawY - m_yOffset);
							
							TaggingPanelViewModelBase.ConstraintButtonPosition(left - margin, top - margin, v.Width + margin * 2, v.Height + margin * 2, ref left, ref top);
							IntRect constrainedRect = TaggingPanelViewModelBase.GetConstrainedButtonPosition(taggingButtonView.TaggingButton, left, top);

							TaggingButton inPlaceButton = TaggingPanelViewModelBase.HitTest(constrainedRect, PanelIndex);
							if (inPlaceButton != null) {
								IntRect srcRect = TaggingPanelViewModelBase.GetButtonPosition(taggingButtonView.TaggingButton);
								IntRect inPlaceButtonDstRect = TaggingPanelViewModelBase.SetButtonPosition(inPlaceButton, srcRect.X, srcRect.Y);
								foreach (View view in m_objectViews) {
									TaggingButtonView tbv = view as TaggingButtonView;
									if (tbv.TaggingButton == inPlaceButton) {
										AnimLayout(tbv, inPlaceButtonDstRect);
										break;
									}
								}
							}
							IntRect dstRect = TaggingPanelViewModelBase.SetButtonPosition(taggingButtonView.TaggingButton, left, top);
							AnimLayout(v, dstRect);
							MoveAnchors(m_anchorButton);
							m_shadowObject.Visibility = ViewStates.Gone; // TEMP NECESSARY to avoid anim glitch when applied resize constraints
						}
					}
					break;
				case MotionEventActions.Move :
					if (!m_locked) {
						if (m_hitAnchor != -1) {
							// resize
							
							int xTranslate = (int)(e.RawX - m_startRawX);
							int yTranslate = (int)(e.RawY - m_startRawY);

							if (m_anchorButton is TaggingButtonView) {
								TaggingButtonView taggingButtonView = m_anchorButton as TaggingButtonView;
								// During a resize the button follows ConstraintButtonSize while
								// the shadow shows the rectangle from GetConstraintButtonSize.
								IntRect resized = TaggingPanelViewModelBase.ConstraintButtonSize(taggingButtonView.TaggingButton, m_hitAnchor, xTranslate, yTranslate);
								m_anchorButton.Layout(resized.X, resized.Y, resized.X + resized.Width, resized.Y + resized.Height);

								resized = TaggingPanelViewModelBase.GetConstraintButtonSize(taggingButtonView.TaggingButton, m_hitAnchor, xTranslate, yTranslate);
								AnimLayout(m_shadowObject, resized);

								// we have to update last position
								MoveAnchors(m_anchorButton);
							}
						} else {
							// Moving
							int left = (int)(e.RawX - m_xOffset);
							int top = (int)(e.RawY - m_yOffset);

							TaggingPanelViewModelBase.ConstraintButtonPosition(left - margin, top - margin, v.Width + margin * 2, v.Height + margin * 2, ref left, ref top);

							// The dragged view follows the clamped finger position without
							// snapping, while the shadow shows where it will land.
							v.Layout(left, top, left + v.Width, top + v.Height);

							if (v is TaggingButtonView) {
								TaggingButtonView taggingButtonView = v as TaggingButtonView;
								IntRect rect = TaggingPanelViewModelBase.GetConstrainedButtonPosition(taggingButtonView.TaggingButton, left, top);
								
								// snap if possible
								TaggingButton inPlaceButton = TaggingPanelViewModelBase.HitTest(rect, PanelIndex);
								IntRect shadowRect;
								// When the snapped cell is taken, the shadow sits on the dragged
								// button's current slot in the other button's color, previewing
								// the swap; otherwise it sits on the snapped cell in the dragged
								// button's color.
								if( inPlaceButton != null ) {
									shadowRect = TaggingPanelViewModelBase.GetButtonPosition(taggingButtonView.TaggingButton);
									m_shadowObject.SetBackgroundColor(ColorConverter.ToColor(Control.Presenter.Style.GetStandardColor(inPlaceButton.ColorTag), ShadowAlpha));
								} else {
									shadowRect = TaggingPanelViewModelBase.GetConstrainedButtonPosition(taggingButtonView.TaggingButton, left, top);
									m_shadowObject.SetBackgroundColor(ColorConverter.ToColor(Control.Presenter.Style.GetStandardColor(taggingButtonView.TaggingButton.ColorTag), ShadowAlpha));
								}

								AnimLayout(m_shadowObject, shadowRect);
								
								MoveAnchors(m_anchorButton);
							}
						}
					}
					break;
				}
			}
			return true;
		}

		/// <summary>
		/// Places v inside rect less the margin on each side. With doanim, a bottom-right-anchored
		/// scale animation runs only when the size changes, and layout happens when it ends; every
		/// caller in this class uses the immediate path.
		/// </summary>
		void AnimLayout(View v, IntRect rect, bool doanim = false) {
			if (doanim) {
				if (v.Width != rect.Width - margin * 2 || v.Height != rect.Height - margin * 2) {
					float sx = v.Width / (rect.Width - margin * 2);
					float sy = v.Height / (rect.Height - margin * 2);

					var anim = new ScaleAnimation(1.0f, sx, 1.0f, sy, Dimension.RelativeToSelf, 1.0f, Dimension.RelativeToSelf, 1.0f);
					anim.AnimationEnd += delegate(object sender, Animation.AnimationEndEventArgs e1) {
						v.Layout(rect.X + margin, rect.Y + margin, rect.X + rect.Width - margin, rect.Y + rect.Height - margin);
					};
					v.StartAnimation(anim);
				}
			} else {
				v.Layout(rect.X + margin, rect.Y + margin, rect.X + rect.Width - margin, rect.Y + rect.Height - margin);
			}
		}
	}
}
