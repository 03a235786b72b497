/*
 * Lists the writable lexicons of a tagging panel, each paired with the schema it refers to;
 * read-only lexicons are left out. The base adapter shows each entry by its ToString text.
 */
using System.Collections.Generic;

using Android.Content;
using Android.Widget;

using Renmevik.Model.Tagging;

using View=Android.Views.View;
using ViewGroup=Android.Views.ViewGroup;

namespace Renmevik.Application.EasyNote.Adapters
{
	public class LexiconViewModel
	{
		public LexiconViewModel(Lexicon lexicon, Schema schema)
		{
			Lexicon = lexicon;
			Schema = schema;
		}

		public Lexicon Lexicon { get; private set; }
		public Schema Schema { get; private set; }

		public override string ToString()
		{
			// Gives the schema name with the entry count; for example, a schema named Players with
			// 12 entries shows "Players (12)".
			return string.Format("{0} ({1})", Schema.Name, Lexicon.EntriesCount);
		}
	}

	class LexiconAdapter : ArrayAdapter<LexiconViewModel>
	{
		#region Public Static Methods

		public static LexiconAdapter CreateAdapter(Context context, ITaggingPanel taggingPanel)
		{
			var lexicons = new List<LexiconViewModel>();
			foreach (var lexicon in taggingPanel.Lexicons)
			{
				if (!lexicon.IsReadOnly)
				{
					lexicons.Add(new LexiconViewModel(lexicon, taggingPanel.GetSchema(lexicon.SchemaRef)));
				}
			}

			return new LexiconAdapter(context, lexicons);
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Private, so instances come only from CreateAdapter.
		/// </summary>
		private LexiconAdapter(Context context, List<LexiconViewModel> items)
			: base(context, 2131492941, 2131296569, items)
		{
		}

		#endregion		
	}
}
