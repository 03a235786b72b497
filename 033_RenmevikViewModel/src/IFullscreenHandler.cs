/*
 * Enters fullscreen on a monitor chosen by index and leaves it, raises change events, and reports
 * the mode, monitor and screen rectangle.
 */
using System.Windows;

namespace Renmevik.ViewModel
{
	public interface IFullscreenHandler
	{
		event FullscreenChangedHandler FullscreenChanged;
		event VideoscreenChangedHandler VideoscreenChanged;
		void EnterFullscreen(int monitorIndex);
		void LeaveFullscreen();
		bool IsFullscreen { get; }
		bool IsVideoscreen { get; }
		bool IsAnyFullscreen { get; }
		Rect FullscreenRect { get; }
		int FullscreenMonitorIndex { get; }
	}
}
