using Renmevik.Library.Base;

namespace Renmevik.ViewModel
{
	/// <summary>
	/// A node of the keyword editor: renamed in place (EditedName), moved under another node
	/// (PromotedKeyword), marked part of the template; or one of the two pseudo-nodes at the top.
	/// </summary>
	public interface IKeywordDefineViewModel : IFilterViewModel
	{
		bool IsRootDropping { get; }
		bool IsRootCreating { get; }
		bool IsCreating { get; set; }
		bool IsEditing { get; set; }
		int Level { get; }
		bool IsNameEditable { get; }
		bool IsPartOfTemplate { get; set; }
		KMKeyword.RequiredEnum Required { get; }
		string EditedName { get; set; }
		Keyword Keyword { get; }
		Keyword EditedKeyword { get; }
		Keyword PromotedKeyword { get; }
		IKeywordDefineViewModel CreateNewChild(string keywordName);
		IKeywordDefineViewModel AddChild(string keywordName, KMKeyword.RequiredEnum required);
		void PromoteKeyword(IKeywordDefineViewModel newParent);
	}
}
