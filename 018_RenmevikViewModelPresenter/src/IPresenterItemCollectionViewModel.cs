/*
 * Presenter item view model that also exposes its item as a collection.
 */
using Renmevik.Model.Presenter;

namespace Renmevik.ViewModel.Presenter
{
	public interface IPresenterItemCollectionViewModel : IPresenterItemViewModel
	{
		IPresenterItemCollection Collection { get; }
	}
}
