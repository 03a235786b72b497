/*
 * Represents one node of the keyword tree, whose full keyword is built from the names on the path
 * from the root down to it. Nodes add child nodes that share their filter source.
 */
using Renmevik.Library.Base;
using System.Collections.Generic;

namespace Renmevik.ViewModel.Presenter
{
	public class KeywordNormalViewModel : FilterViewModelBase, IKeywordNormalViewModel, IFilterViewModel
	{
		private Keyword m_keyword = null;

		public KeywordNormalViewModel(string keywordName, FilterSourceEnum filterSource) : base(keywordName, filterSource)
		{
		}

		public Keyword Keyword
		{
			get
			{
				// Built once and cached from the root's name down to this one, so a node C under B
				// under A yields A, B, C; a later change of parent is not reflected.
				if (m_keyword == null)
				{
					List<string> keywordNameList = new List<string>();
					IFilterViewModel filter = this;
					keywordNameList.Add(filter.Name);
					while (filter.HasParent)
					{
						filter = filter.Parent;
						keywordNameList.Insert(0, filter.Name);
					}
					m_keyword = new Keyword();
					m_keyword.CreateFromStringList(keywordNameList);
				}
				return m_keyword;
			}
		}

		public IKeywordNormalViewModel AddChild(string keywordName)
		{
			if (Children == null)
			{
				Children = new FilterListViewModel();
			}
			IKeywordNormalViewModel childKeywordVM = new KeywordNormalViewModel(keywordName, FilterSource);
			childKeywordVM.Parent = this;
			Children.Add(childKeywordVM);
			return childKeywordVM;
		}
	}
}
