/*
 * Declares a parameterless delegate signalling that the current match changed.
 */
namespace Renmevik.ViewModel.Presenter
{
	public delegate void CurrentMatchChangedHandler();
}
