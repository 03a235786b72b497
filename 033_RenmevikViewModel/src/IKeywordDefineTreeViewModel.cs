/*
 * Keyword editor set up through Init with an edit set, a presenter context and a keyword manager
 * of a given type; it is also refreshable and activatable and exposes the part-of-template switch
 * state.
 */
using Renmevik.Model.Presenter;
using Renmevik.Model.Session;

namespace Renmevik.ViewModel
{
	/// <summary>
	/// The keyword editor of the document or segment keywords.
	/// </summary>
	public interface IKeywordDefineTreeViewModel : IFilterTreeViewModel, IRefreshableViewModel, IActivatableViewModel
	{
		void Init(FilterEditSetEnum filterEditSet, IPresenterContext presenterContext, IKeywordManagerHolder keywordManagerHolder, KeywordManagerType keywordManagerType);
		FilterEditSetEnum FilterEditSet { get; }
		bool IsKeywordManagerTypeDocument { get; }
		bool IsSwitchKeywordAsPartOfTemplateVisible { get; }
		int SwitchKeywordAsPartOfTemplateState { get; set; }
	}
}
