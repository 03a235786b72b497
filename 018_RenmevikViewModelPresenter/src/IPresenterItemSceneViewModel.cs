/*
 * Presenter item view model that also exposes its item as a scene.
 */
using Renmevik.Model.Presenter;

namespace Renmevik.ViewModel.Presenter
{
	public interface IPresenterItemSceneViewModel : IPresenterItemViewModel
	{
		IPresenterItemScene Scene { get; }
	}
}
