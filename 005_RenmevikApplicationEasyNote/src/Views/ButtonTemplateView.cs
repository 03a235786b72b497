/*
 * Turns an inflated tile layout into a clickable button that shows a view model's label and image,
 * and on a tap picks an editor-mode command by the view model's concrete type. Assigning ViewModel
 * pushes its values into the child views at once. Detaching from the window drops the reference.
 */
using System;

using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

using Renmevik.Application.EasyNote.Base;

using static Renmevik.ViewModel.EasyNoteCommands;

namespace Renmevik.Application.EasyNote.Views
{
	public class ButtonTemplateView : LinearLayout
	{
		private TextView m_textView_name;
		private ImageView m_imageView_picto;
		

		public ButtonTemplateView(Context context) : base(context)
		{
			Initialize();
		}
		
		public ButtonTemplateView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}

		public ButtonTemplateView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize();
		}

		private void Initialize()
		{
			// With this view as root, Inflate attaches the layout's children here and returns this
			// view, so the click sender is a ButtonTemplateView.
			View rootView = LayoutInflater.From(Context).Inflate(Renmevik.Application.EasyNote.Resource.Layout.buttontemplate_view, this);
			
			rootView.Clickable = true;
			rootView.SoundEffectsEnabled = true;
			rootView.Click += view_ButtonTemplateView_Click;
			
			m_textView_name = rootView.FindViewById<TextView>(Renmevik.Application.EasyNote.Resource.Id.textView_ButtonTemplateView_name);
			m_imageView_picto = rootView.FindViewById<ImageView>(Renmevik.Application.EasyNote.Resource.Id.imageView_ButtonTemplateView_picto);
		}

		protected override void OnDetachedFromWindow()
		{
			// After detach the view model is null, so a later click matches neither type test and
			// does nothing.
			m_viewModel = null;
			
			base.OnDetachedFromWindow();
		}

		private IButtonTemplateViewModel m_viewModel;
		public IButtonTemplateViewModel ViewModel 
		{
			get { return m_viewModel; }
			// A null value leaves the previous text and image on screen, since ViewModelToView
			// skips the update.
			set { m_viewModel = value; ViewModelToView(); }
		}

		private void ViewModelToView()
		{
			if (m_viewModel != null)
			{
				m_textView_name.Text = m_viewModel.Label;
				// The label names the tile for finding it on the screen.
				this.Tag = m_viewModel.Label;
				m_imageView_picto.SetImageResource(m_viewModel.ImageResource);
			}
		}
		
		private void UpdateSelectionMask()
		{
		}

		private void view_ButtonTemplateView_Click(object sender, EventArgs e)
		{
			if ( sender is ButtonTemplateView )
			{
				ButtonTemplateView btv = sender as ButtonTemplateView;
				// The keyword type is tested first, so a view model matching both types opens the
				// tagging-tool editor; any other type is ignored.
				if ( btv.ViewModel is DocumentKeywordViewModel )
				{
					DocumentKeywordViewModel vm = btv.ViewModel as DocumentKeywordViewModel;
					EnterTaggingToolPropertiesEditorModeCommand.Execute(vm.Args, this);
				}
				else if ( btv.ViewModel is ButtonTemplateViewModel )
				{
					ButtonTemplateViewModel vm = btv.ViewModel as ButtonTemplateViewModel;
					EnterButtonTemplatePropertiesEditorModeCommand.Execute(vm.Args, this);
				}
			}
		}
	}
}
