/*
 * Sector view model for a segment that can also return its parent match.
 */
using Renmevik.Model.Presenter;

namespace Renmevik.ViewModel.Presenter
{
	public interface IPresenterItemSegmentViewModel : IPresenterItemSectorViewModel
	{
		IPresenterItemSegment Segment { get; }
		IPresenterItemMatch GetParentMatch();
	}
}
