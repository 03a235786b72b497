/*
 * Delegate handing its handlers one flag, isVideoscreen, when raised.
 */
namespace Renmevik.ViewModel
{
	public delegate void VideoscreenChangedHandler(bool isVideoscreen);
}
