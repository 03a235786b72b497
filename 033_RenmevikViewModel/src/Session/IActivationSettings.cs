using System;

namespace Renmevik.ViewModel.Session
{
	/// <summary>
	/// The stored activation of this device: the signed code the platform returned, for which
	/// account and device, and when it was asked for.
	/// </summary>
	public interface IActivationSettings
	{
		string SerializedActivationCode { get; set; }

		int AccountId { get; set; }

		string EncryptedAccountId { get; set; }

		string DeviceId { get; set; }

		DateTime ActivationRequestTime { get; set; }

		string Version { get; set; }

		void Validate ();
	}
}
