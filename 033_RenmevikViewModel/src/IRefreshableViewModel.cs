/*
 * A view model with a Refresh action guarded by CanRefresh.
 */
namespace Renmevik.ViewModel
{
	public interface IRefreshableViewModel
	{
		bool CanRefresh { get; }
		void Refresh();
	}
}
