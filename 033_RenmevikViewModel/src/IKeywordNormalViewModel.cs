using Renmevik.Library.Base;

namespace Renmevik.ViewModel
{
	/// <summary>
	/// A node of the keyword filter tree: checked, it filters on its keyword.
	/// </summary>
	public interface IKeywordNormalViewModel : IFilterViewModel
	{
		Keyword Keyword { get; }
		IKeywordNormalViewModel AddChild(string keywordName);
	}
}
