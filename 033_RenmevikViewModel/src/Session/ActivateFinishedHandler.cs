/*
 * Delegate handing listeners the platform's status when an activation request ends.
 */
using Renmevik.DCPSecurity.Base;

namespace Renmevik.ViewModel.Session
{
	public delegate void ActivateFinishedHandler (object sender, CreateActivationOperationStatusEnum status);
}
