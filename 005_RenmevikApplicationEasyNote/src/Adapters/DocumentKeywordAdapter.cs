/*
 * Turns a list of tagging fields into list rows: one row per field, plus a final row whose view
 * model holds no field and shows the add-keyword string. CreateAdapter builds the view models.
 * GetView lets the base adapter inflate the row, then sets its text and icon from the view model.
 */
using System.Collections.Generic;

using Android.Content;
using Android.Widget;

using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Common;
using Renmevik.Model.Tagging;
using View = Android.Views.View;
using ViewGroup = Android.Views.ViewGroup;

namespace Renmevik.Application.EasyNote.Adapters
{
	class DocumentKeywordViewModel
	{
		public DocumentKeywordViewModel(Field field)
		{
			Field = field;
		}

		Field Field { get; set; }
		
		public string Label
		{
			get
			{
				// A null field marks the trailing add row that CreateAdapter appends.
				if (Field == null)
					return EasyNoteBaseStrings.AddDocumentKeyword;
				else
				{
					// A field with a null or empty label falls back to its category name.
					if (string.IsNullOrEmpty(Field.Label))
						return Field.Category;
					return Field.Label;
				}
			}
		}

		public int ImageResId
		{
			get
			{
				if (Field != null)
					return 2131230877;
				return 2131230896;
			}
		}
	}

	class DocumentKeywordAdapter : ArrayAdapter<DocumentKeywordViewModel>
	{
		#region Public Static Methods

		public static DocumentKeywordAdapter CreateAdapter(Context context, IList<Field> items)
		{
			var viewModels = new List<DocumentKeywordViewModel>();
			foreach (var item in items)
			{
				viewModels.Add(new DocumentKeywordViewModel(item));
			}

			// Appended last, so the add row always follows the fields, even when items is empty.
			viewModels.Add(new DocumentKeywordViewModel(null));

			return new DocumentKeywordAdapter(context, viewModels);
		}

		#endregion

		#region Constructors

		public DocumentKeywordAdapter(Context context, IList<DocumentKeywordViewModel> items)
			: base(context, 2131493033, 2131296918, items)
		{
		}

		#endregion

		#region Public Methods

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var view = base.GetView(position, convertView, parent);
			var picto = view.FindViewById<ImageView>(2131296626);
			var label = view.FindViewById<TextView>(2131296918);

			var viewModel = GetItem(position);
			if (viewModel != null)
			{
				label.Text = viewModel.Label;
				picto.SetImageResource(viewModel.ImageResId);
			}

			return view;
		}

		#endregion
	}
}
