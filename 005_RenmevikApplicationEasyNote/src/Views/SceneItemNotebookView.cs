/*
 * A list row view that inflates the notebook scene item layout into itself and shows a scene's
 * name, duration, creation date and segment count. Setting either the document or the scene view
 * model re-runs the same binding, which only writes the text views once both models are set, so
 * the two can be assigned in either order.
 */
using Android.Content;
using Android.Media;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using Renmevik.Application.EasyNote.Adapters;
using Renmevik.Application.EasyNote.Base;

namespace Renmevik.Application.EasyNote.Views
{
	public partial class SceneItemNotebookView : RelativeLayout, ICheckable
	{
		TextView m_textView_sceneLabel;
		TextView m_textView_sceneDuration;
		TextView m_textView_sceneCreatedDate;
		TextView m_textView_segmentCount;

		DocumentViewModel m_documentViewModel;
		SceneViewModel m_sceneViewModel;

		public SceneItemNotebookView(Context context) : base (context)
		{
			Initialize();
		}

		public SceneItemNotebookView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}

		private void Initialize()
		{
			// Passing this as the root attaches the layout's children to this RelativeLayout,
			// which is why the FindViewById calls below find the text views; they must run after
			// inflation.
			View view = LayoutInflater.From(base.Context).Inflate(Renmevik.Application.EasyNote.Resource.Layout.list_scene_notebook_item, this);

			this.m_textView_sceneLabel = this.FindViewById<TextView>(Renmevik.Application.EasyNote.Resource.Id.list_scene_notebook_label);
			this.m_textView_sceneDuration = this.FindViewById<TextView>(Renmevik.Application.EasyNote.Resource.Id.list_scene_notebook_duration);
			this.m_textView_sceneCreatedDate = this.FindViewById<TextView>(Renmevik.Application.EasyNote.Resource.Id.list_scene_notebook_createdtime);
			this.m_textView_segmentCount = this.FindViewById<TextView>(Renmevik.Application.EasyNote.Resource.Id.list_scene_notebook_segmentCount);
		}

		public DocumentViewModel DocumentViewModel
		{
			get
			{
				return m_documentViewModel;
			}
			set
			{
				m_documentViewModel = value;
				ViewModelToView();
			}
		}

		public SceneViewModel SceneViewModel
		{
			get
			{
				return m_sceneViewModel;
			}
			set
			{
				m_sceneViewModel = value;
				ViewModelToView();

			}
		}

		/// <summary>
		/// Copies view-model values into the four text views. While either model is null nothing is
		/// written and the rows keep whatever text they had. The duration text comes from the
		/// document view model, which is given the scene.
		/// </summary>
		private void ViewModelToView()
		{
			if (m_sceneViewModel != null && m_documentViewModel != null)
			{
				this.m_textView_sceneLabel.Text = m_sceneViewModel.Scene.Name;
				this.m_textView_sceneDuration.Text = m_documentViewModel.GetSceneDurationForDisplay(m_sceneViewModel.Scene);
				this.m_textView_sceneCreatedDate.Text = m_sceneViewModel.SceneCreatedDate;
				this.m_textView_segmentCount.Text = m_sceneViewModel.SceneSegmentCountForDisplay;
			}
		}

		/// <summary>
		/// The Checked value is only stored; nothing in this view reads it.
		/// </summary>
		public bool Checked { get; set; }

		public void Toggle()
		{

		}
	}
}
