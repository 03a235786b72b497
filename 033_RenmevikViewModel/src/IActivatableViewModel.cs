/*
 * A view model switched on and off by Activate, with IsActivated reporting its state.
 */
namespace Renmevik.ViewModel
{
	public interface IActivatableViewModel
	{
		bool IsActivated { get; }
		void Activate(bool isActive);
	}
}
