/*
 * Declares a parameterless delegate signalling that the current segment changed.
 */
namespace Renmevik.ViewModel.Presenter
{
	public delegate void CurrentSegmentChangedHandler();
}
