/*
 * Callback for fullscreen changes; the argument says whether fullscreen is on.
 */
namespace Renmevik.ViewModel
{
	public delegate void FullscreenChangedHandler(bool isFullscreen);
}
