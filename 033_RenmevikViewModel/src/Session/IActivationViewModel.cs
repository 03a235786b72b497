using System;
using System.ComponentModel;

namespace Renmevik.ViewModel.Session
{
	/// <summary>
	/// Activates this device for the product with the platform once the user is logged in, and
	/// checks the features the stored activation grants.
	/// </summary>
	public interface IActivationViewModel : INotifyPropertyChanged
	{
		IActivationSettings ActivationSettings { get; set; }

		Guid ActivationProductId { get; set; }

		string ActivationProductPublicKey { get; set; }

		string DeviceId { get; set; }

		string DeviceName { get; set; }

		event ActivateFinishedHandler ActivateFinished;

		event EventHandler ActivateFailed;

		bool IsActivationNeeded ();

		/// <summary>
		/// The secret of the feature when the stored activation grants it to this device and
		/// account; Guid.Empty otherwise.
		/// </summary>
		Guid IsFeatureActivated (Guid featureId, string featurePublicKey, int accountId);
	}
}
