/*
 * Presenter item view model for a sector, adding flags for nonzero duration and for being
 * annotatable.
 */
using Renmevik.Model.Presenter;

namespace Renmevik.ViewModel.Presenter
{
	public interface IPresenterItemSectorViewModel : IPresenterItemViewModel
	{
		IPresenterItemSector Sector { get; }
		bool IsDurationNotZero { get; }
		bool IsAnnotatable { get; }
	}
}
