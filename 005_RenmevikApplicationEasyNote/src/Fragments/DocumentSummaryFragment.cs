/*
 * Shows a summary of one document from a SummaryViewModel: its name, creation date, duration and
 * event and scene counts, a list of keyword key/value rows, a table of bar-graph rows from the
 * view model's stats builder, and one row per scene. OnCreateView caches the view references, and
 * ViewModelToView copies view-model data into whichever of them are not null. So a view model set
 * before the view exists is shown on the next OnResume, and nothing is written after OnDestroyView
 * clears the references. PropertyChanged events on the view model refresh only the affected part.
 * Tapping a scene stores its index in the application controller and switches to the second
 * action-bar tab; tapping a keyword's bar row enters drill-down statistics.
 */
using Android.Util;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Renmevik.Common;
using Renmevik.Application.EasyNote.Base;
using System.ComponentModel;

using Fragment = AndroidX.Fragment.App.Fragment;

using Renmevik.Application.EasyNote.Views;

namespace Renmevik.Application.EasyNote.Fragments
{
		public class DocumentSummaryFragment : Fragment
		{
			#region Member variables

			private SummaryViewModel m_vm;
			
			TextView m_textViewDocCreationDate;
			TextView m_textViewDocEventCount;
			TextView m_textViewDocTotalDuration;
			TextView m_textViewDocLabel;
			TextView m_textViewDocSceneCount;
			LinearLayout m_linearLayout_docKeywordsRoot;
			LinearLayout m_layout_scenes;
			TableLayout m_tableLayout_statsRoot;

			public ModuleController ModuleController { get; set; }
			
			/// <summary>
			/// The setter moves the PropertyChanged subscription from the old view model to the new
			/// one, so a replaced view model no longer drives this fragment. It then refreshes at
			/// once. Setting null detaches and leaves the current views as they are.
			/// </summary>
			public SummaryViewModel SummaryViewModel {
				set {
					if (m_vm != null) {
						m_vm.PropertyChanged -= m_vm_PropertyChanged;
					}

					m_vm = value;

					if (m_vm != null) {
						m_vm.PropertyChanged += m_vm_PropertyChanged;
					}

					ViewModelToView ();

					
				}
			}
			#endregion

			#region Activity Main Life Cycle Events

			/// <summary>
			/// The layout is inflated with attachToRoot false because the fragment framework adds
			/// the returned view to the container itself.
			/// </summary>
			public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
			{
				var view = inflater.Inflate (Renmevik.Application.EasyNote.Resource.Layout.FragmentDocumentSummary, container, false);
				m_textViewDocLabel = view.FindViewById<TextView> (Resource.Id.textViewDocLabel);
				m_textViewDocCreationDate = view.FindViewById<TextView> (Resource.Id.TextViewDocCreationDate);
				m_textViewDocEventCount = view.FindViewById<TextView> (Resource.Id.TextViewDocEventCount);
				m_textViewDocTotalDuration = view.FindViewById<TextView> (Resource.Id.TextViewDocTotalDuration);
				m_textViewDocSceneCount = view.FindViewById<TextView> (Resource.Id.textViewDocSceneCount);

				m_linearLayout_docKeywordsRoot = view.FindViewById<LinearLayout> (Resource.Id.layout_keywords);
				m_layout_scenes = view.FindViewById<LinearLayout> (Resource.Id.layout_scenes);
				m_tableLayout_statsRoot = view.FindViewById<TableLayout> (Resource.Id.tableLayout_statsRoot);

				return view;
			}

			/// <summary>
			/// Nulling the keyword container makes UpdateDocument skip all work until the next
			/// OnCreateView, even though the view model stays subscribed.
			/// </summary>
			public override void OnDestroyView ()
			{
				m_linearLayout_docKeywordsRoot = null;
				m_textViewDocCreationDate = null;
				m_textViewDocEventCount = null;
				m_textViewDocTotalDuration = null;
				m_textViewDocLabel = null;
				m_textViewDocSceneCount = null;
				m_layout_scenes = null;
				base.OnDestroyView ();
			}

			public override void OnCreate (Bundle savedInstanceState)
			{
				base.OnCreate (savedInstanceState);
			}

			public override void OnDestroy ()
			{
				base.OnDestroy ();
			}

			/// <summary>
			/// Needed because a view model set before OnCreateView found every reference null; this
			/// fills the views once they exist.
			/// </summary>
			public override void OnResume ()
			{
				base.OnResume ();
				ViewModelToView ();
			}

			public override void OnPause ()
			{
				base.OnPause ();
			}

			/// <summary>
			/// Position is the scene's index in SceneList, set in CreateSceneView. UpdateList in
			/// NotebookViewFragment reads this index to scroll to that scene and then resets it to
			/// -1.
			/// </summary>
			void m_linearLayout_sceneList_ItemClick (object sender, System.EventArgs e)
			{
				EasyNoteApp.Current.ApplicationController.SelectedScene = ((SceneItemView)sender).Position;
				var actionBar = ((AndroidX.AppCompat.App.AppCompatActivity)Activity).SupportActionBar;
				actionBar.SelectTab (actionBar.GetTabAt (1));
			}

			/// <summary>
			/// Kept separate so a GameDuration change rewrites only this label instead of
			/// rebuilding the whole summary.
			/// </summary>
			void UpdateDuration ()
			{
				if (m_vm != null && m_textViewDocTotalDuration != null) {
					m_textViewDocTotalDuration.Text = m_vm.DocumentDurationForDisplay;
				}
			}

			/// <summary>
			/// Does nothing without a Document, leaving earlier values on screen.
			/// </summary>
			void ViewModelToView ()
			{
				if (m_vm != null && m_vm.Document != null) {
					if (m_textViewDocLabel != null) {
						m_textViewDocLabel.Text = m_vm.DocumentNameForDisplay;
					}
			
					if (m_textViewDocCreationDate != null) {
						m_textViewDocCreationDate.Text = m_vm.DocumentCreatedDateForDisplay;
					}

					UpdateDuration ();

					if (m_textViewDocEventCount != null) {
						m_textViewDocEventCount.Text = m_vm.TotalEventCountForDisplay;
					}

					if (m_textViewDocSceneCount != null) {
						m_textViewDocSceneCount.Text = m_vm.TotalSceneCountForDisplay;
					}

					UpdateDocument ();
				}

			}
			#endregion

			#region Internal

			/// <summary>
			/// Builds a three-cell TableRow: label, count, and a bar that fills column 2, which
			/// UpdateDocument makes stretchable. Bold entries get 24 px of top padding and
			/// fake-bold text so they stand apart from the rows above.
			/// </summary>
			private View CreateBarView (BarGraphEntry barGraphEntry)
			{
				TableRow tableRow = new TableRow (Activity);
			
				if (barGraphEntry.IsBold) {
					tableRow.SetPadding (0, 24, 0, 0);				
				}
				
				View linearLayout = LayoutInflater.FromContext (Activity).Inflate (Resource.Layout.EasyNoteBarGraphKeyValue, null);
				
				var label = linearLayout.FindViewById<TextView> (Resource.Id.textView);
				label.Text = barGraphEntry.Label;

				if (barGraphEntry.IsBold) {
					label.PaintFlags |= PaintFlags.FakeBoldText;
				}
				
				TableRow.LayoutParams lParams = new TableRow.LayoutParams ();
				lParams.Gravity = GravityFlags.CenterVertical;
				linearLayout.LayoutParameters = lParams;
				
				tableRow.AddView (linearLayout);
				
				var value = (TextView)LayoutInflater.FromContext (Activity).Inflate (Resource.Layout.EasyNoteBarGraphValue, null);
				value.Text = "" + barGraphEntry.Count2;
				
				if (barGraphEntry.IsBold) {
					value.PaintFlags |= PaintFlags.FakeBoldText;
				}
				
				lParams = new TableRow.LayoutParams ();
				lParams.Gravity = GravityFlags.Right | GravityFlags.CenterVertical;
				lParams.LeftMargin = 20;
				value.LayoutParameters = lParams;
				
				tableRow.AddView (value);
				
				// The bar is 40 px tall and takes the width the stretchable column leaves, minus 8
				// px on each side.
				TableRow.LayoutParams barParams = new TableRow.LayoutParams (ViewGroup.LayoutParams.MatchParent, 40);
				
				BarChartView barView = new BarChartView (Activity);
				
				barView.BarGraph = barGraphEntry;
				barParams.LeftMargin = 8;
				barParams.RightMargin = 8;
				barParams.Gravity = GravityFlags.CenterVertical;
				barView.LayoutParameters = barParams;
				
				tableRow.AddView (barView);

				// A keyword's row opens its statistics; category rows have no keyword.
				if (barGraphEntry.Keyword != null) {
					tableRow.Click += (sender, e) => EasyNoteApp.Current.ApplicationController.EnterDrillDownStatsMode (
						new DrillDownStatsParams { StatsBuilder = m_vm.StatsBuilder, Document = m_vm.Document, Keyword = barGraphEntry.Keyword });
				}
				
				return tableRow;
			}

			/// <summary>
			/// The start and sweep angles are both passed as zero. Rows alternate background by
			/// index: index 0 is light grey (223), index 1 is white, index 2 is grey again.
			/// </summary>
			private View CreateSceneView (Renmevik.Model.Presenter.IPresenterItemScene scene, int sceneIndex, int totalSegment, StatsEntry stats, StatsEntry totalStats)
			{
				float startAngle = 0;
				float sweepAngle = 0;
				
				SceneItemView sceneView = new SceneItemView (Activity) {
					SceneViewModel = new Adapters.SceneViewModel (scene) { StartAngle = startAngle, SweepAngle = sweepAngle },
                    Position = sceneIndex,
					DocumentViewModel = m_vm
				};
				sceneView.Click += m_linearLayout_sceneList_ItemClick;
				
				Color color = (sceneIndex % 2 == 0) ? new Color (223, 223, 223) : new Color (255, 255, 255);
		         sceneView.SetBackgroundColor (color);
			
				return sceneView;
			}

			/// <summary>
			/// Clears all three containers before filling them, so repeated calls on each resume,
			/// Document change or StatsBuilder change never duplicate rows. It needs all three
			/// containers; if the view-model data check fails, the containers stay empty.
			/// </summary>
			private void UpdateDocument ()
			{
				if (m_linearLayout_docKeywordsRoot != null && m_tableLayout_statsRoot != null && m_layout_scenes != null) {

					m_linearLayout_docKeywordsRoot.RemoveAllViews ();
					m_tableLayout_statsRoot.RemoveAllViews ();
					m_layout_scenes.RemoveAllViews ();
					
					if (m_vm != null && m_vm.Document != null && m_vm.Document.KeywordList != null && m_vm.StatsBuilder != null) {
						m_linearLayout_docKeywordsRoot.Visibility = m_vm.Document.KeywordList.Count == 0 ? ViewStates.Gone : ViewStates.Visible;
			
						foreach (var keyword in m_vm.Document.KeywordList) {
							View data = LayoutInflater.From (Activity).Inflate (Renmevik.Application.EasyNote.Resource.Layout.EasyNoteSimpleKeyValue, null);
							TextView key = data.FindViewById<TextView> (Resource.Id.TextViewKey);
							
							TextView value = data.FindViewById<TextView> (Resource.Id.TextViewValue);
							key.Text = keyword.First;
							value.Text = keyword.Second;
							m_linearLayout_docKeywordsRoot.AddView (data);
						}
			
						m_tableLayout_statsRoot.SetColumnStretchable (2, true);

						// The document stats are passed as both arguments. The result is a
						// collection of groups whose entries are added in order, each entry
						// becoming one table row.
						var barGraph = m_vm.StatsBuilder.CreateBarGraph (m_vm.StatsBuilder.DocumentStats, m_vm.StatsBuilder.DocumentStats);
			
						if (barGraph != null) {
							foreach (var kvp in barGraph) {
								foreach (var barGraphEntry in kvp.Value) {
									m_tableLayout_statsRoot.AddView (CreateBarView (barGraphEntry));
								}
							}
						}
			
						// The table is hidden only when there is no bar graph at all; an empty
						// graph still leaves it visible.
						m_tableLayout_statsRoot.Visibility = (barGraph != null) ? ViewStates.Visible : ViewStates.Gone;

						// With one scene or none the section is hidden, but any scene rows are
						// still built below.
						m_layout_scenes.Visibility = m_vm.Document.SceneList.Count > 1 ? ViewStates.Visible : ViewStates.Gone;
			
						int totalSegment = 0;
						int counter = 0;
						// counter advances for every scene, including those without stats, so each
						// row's Position matches its SceneList index. totalSegment accumulates the
						// segment counts of the earlier scenes.
						foreach (var scene in m_vm.Document.SceneList) {
							var sceneStats = m_vm.StatsBuilder.GetSceneStats (scene);
							
							if (sceneStats != null) {
								m_layout_scenes.AddView (CreateSceneView (scene, counter, totalSegment, sceneStats, m_vm.StatsBuilder.DocumentStats));
							}
							
							totalSegment += scene.SegmentList.Count;
							counter++;
						}
					}
				}
			}
		
#region Event handlers
			
			/// <summary>
			/// The property name decides the refresh scope: duration only, everything, or just the
			/// keyword, stats and scene sections.
			/// </summary>
			void m_vm_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
			{
				if (BindableObject.IsProperty(sender, e, "GameDuration"))
				{
					UpdateDuration();
				}
				else if (BindableObject.IsProperty(sender, e, "Document"))
				{
					ViewModelToView();
				}
				else if (BindableObject.IsProperty(sender, e, "StatsBuilder"))
				{
					UpdateDocument();
				}
			}
#endregion

#endregion
		}
}
