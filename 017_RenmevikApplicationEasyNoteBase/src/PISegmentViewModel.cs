/*
 * Extends the presenter segment view model with a favorite flag that is stored as a keyword on the
 * segment, and adds a comma-separated keyword string for display. A single static keyword made of
 * the parts "Rating" and "5" marks a favorite. IsFavorite reads the flag by scanning the segment's
 * keyword list, and writes it by adding or removing that keyword and then raising a change
 * notification.
 */
using System;
using System.Text;

using Renmevik.Common;
using Renmevik.Library;
using Renmevik.Library.Base;

using Renmevik.Model.Presenter;
using Renmevik.Model.Session;

using Renmevik.ViewModel.Presenter;
using Renmevik.ViewModel;

namespace Renmevik.Application.EasyNote.Base
{
	#region ViewModels
	public class PISegmentViewModel : ViewModel.Presenter.PISegmentViewModel , IPresenterItemSegmentViewModel 
	{
		#region Static Variables
		static Keyword m_favoriteKeyword;
		static Keyword FavoriteKeyword
		{
			get{return m_favoriteKeyword;}
		}
		public static bool IsFavoriteKeyword(Keyword kw)
		{
			return kw.Equals(FavoriteKeyword);	
		}
		public static bool HasFavoriteKeyword(KeywordList kwl)
		{
			foreach (Keyword kw in kwl)
				if (IsFavoriteKeyword(kw))
					return true;
			return false;
		}
		#endregion
		
		/// <summary>
		/// Builds the shared favorite keyword once, before any instance or static member uses it.
		/// </summary>
		static PISegmentViewModel()
		{
			m_favoriteKeyword = new Keyword();
			m_favoriteKeyword.Add("Rating");
			m_favoriteKeyword.Add("5");			
		}
		/// <summary>
		/// Don't call this constructor directly. Use presenter factory APIs in object model
		/// </summary>
		internal PISegmentViewModel(){}
		public bool IsFavorite
		{
			get
			{
				return HasFavoriteKeyword(this.Segment.KeywordList);
			}
			set
			{
				if (value)
					this.Segment.AddKeyword(FavoriteKeyword);
				else
					this.Segment.RemoveKeyword(FavoriteKeyword);
				RaisePropertyChanged("IsFavorite");
			}
		}
		public string KeywordListForDisplay
		{
			get
			{
				StringBuilder keywordText = new StringBuilder();
				if (this.Segment != null)
				{
					foreach (IKeywordList kw in this.Segment.KeywordList)
					{
						// Leaves out the keyword whose second part equals the segment's name, and
						// the favorite marker. For example, keywords Red and Blue plus the marker
						// on a segment named Clip give "Red, Blue".
						if (kw.Second != this.Segment.Name && !kw.Equals(m_favoriteKeyword))
						{
							if (keywordText.Length > 0)
								keywordText.Append(", ");
							keywordText.Append(kw.Second);
						}
					}
				}
				return keywordText.ToString();
			}
		}

		public override IAggregatedObject Clone()
		{
			PISegmentViewModel clone = new PISegmentViewModel();
			return clone;
		}
	}
	#endregion
}
