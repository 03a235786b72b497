/*
 * A compound control that inflates a label and an edit box and binds them to one Field of a
 * lexicon-provider view model. Setting ViewModel or Field refreshes the view, but values are
 * copied only once both are non-null, so they can be assigned in either order. ViewToViewModel
 * writes the edited text back, and SetInvalid shows an error only for this view's own field.
 */
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.OS;

using Renmevik.Application.EasyNote.Base;
using Renmevik.Common;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;

namespace Renmevik.Application.EasyNote.Views
{
	public class KeywordFieldView : LinearLayout
	{
		public KeywordFieldView(Context context) :
			base(context)
		{
			Initialize();
		}

		public KeywordFieldView(Context context, IAttributeSet attrs) :
			base(context, attrs)
		{
			Initialize();
		}

		void Initialize()
		{
			var view = LayoutInflater.FromContext(Context).Inflate(Resource.Layout.fields_text, this);

			m_textView_keyword = view.FindViewById<TextView>(Resource.Id.fields_text_label);
			m_editText_keyword = view.FindViewById<EditText>(Resource.Id.fields_text_edit);
		}

		public Base.LexiconProviderViewModel ViewModel
		{
			set
			{
				m_vm = value;
				ViewModelToView();
			}
		}

		public Field Field
		{
			get { return m_Field; }
			set 
			{ 
				m_Field = value;
                ViewModelToView();
			}
		}

		/// <summary>
		/// The return value tells whether this view owns the field. On a match, the edit box shows
		/// the message with the warning icon and takes focus.
		/// </summary>
		public bool SetInvalid(Field field, string validationError)
		{
			if (field == Field)
			{
				m_editText_keyword.SetError(validationError, AndroidX.Core.Content.ContextCompat.GetDrawable(Context,Resource.Drawable.warning));
				m_editText_keyword.RequestFocus();
                return true;
			}
			return false;
		}

		/// <summary>
		/// Returns false only when no view model is set. With no Field it still returns true but
		/// writes nothing.
		/// </summary>
		public bool ViewToViewModel()
		{
			if (m_vm == null)
			{
				return false;
			}

			if (m_Field != null)
			{
				m_vm.SetFieldValue(m_Field,m_editText_keyword.Text);
			}

			return true;
		}

		void ViewModelToView()
        {
            if (m_Field!=null && m_vm!=null)
            {
				m_textView_keyword.Text = m_vm.GetFieldLabelForDisplay(m_Field);
				m_editText_keyword.Text = m_vm.GetFieldValueForDisplay(m_Field);
			}
		}

		TextView m_textView_keyword;
		EditText m_editText_keyword;
		Base.LexiconProviderViewModel m_vm;
		Field m_Field;
	}
}
