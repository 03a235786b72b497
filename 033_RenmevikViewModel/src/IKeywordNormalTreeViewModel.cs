using Renmevik.Model.Presenter;
using Renmevik.Model.Session;

namespace Renmevik.ViewModel
{
	/// <summary>
	/// The keyword filter tree of the presenter.
	/// </summary>
	public interface IKeywordNormalTreeViewModel : IFilterTreeViewModel, IRefreshableViewModel, IActivatableViewModel
	{
		void Init(IPresenterContext presenterContext, ILibraryDataRetrieverFactory dataRetrieverFactory);
		void Filter();
	}
}
