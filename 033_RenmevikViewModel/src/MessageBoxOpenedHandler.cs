/*
 * Callback with no arguments, the type of ILocalShellHandler's MessageBoxOpened event.
 */
namespace Renmevik.ViewModel
{
	public delegate void MessageBoxOpenedHandler();
}
