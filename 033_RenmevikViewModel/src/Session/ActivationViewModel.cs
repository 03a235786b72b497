/*
 * Decides whether this device needs a new activation and asks the session manager for one, then
 * stores the platform's answer in the activation settings. The constructor subscribes to the
 * session manager. On each login it calls IsActivationNeeded and, if needed, CreateActivation with
 * the device id, device name and product id. Activation results and failures are passed back
 * through OnUIThread. EndActivation writes a granted code with the current account, device and UTC
 * time. DoIsActvationNeeded later compares those values and measures that time against the code's
 * refresh period.
 */
using System;
using Renmevik.Common;
using Renmevik.DCPSecurity.Base;
using Renmevik.Model.Session;

namespace Renmevik.ViewModel.Session
{
	/// <summary>
	/// Asks the platform for an activation of this device each time the user logs in while the
	/// stored one is missing, invalid, expired, due for refresh or for another account.
	/// </summary>
	public class ActivationViewModel : BindableObject, IActivationViewModel
	{
		private readonly ISessionContext m_sessionContext;
		private IActivationSettings m_activationSettings;

		public event ActivateFinishedHandler ActivateFinished;
		public event EventHandler ActivateFailed;

		public ActivationViewModel (ISessionContext sessionContext)
		{
			m_sessionContext = sessionContext;
			ISessionManager sessionManager = sessionContext.SessionManager;
			// A login only triggers a request when IsActivationNeeded agrees, and a subclass may
			// override that decision.
			sessionManager.LoggedIn += (sender, result) => OnUIThread (() =>
			{
				if (IsActivationNeeded ())
					sessionManager.CreateActivation (DeviceId, DeviceName, ActivationProductId);
			});
			sessionManager.CreateActivationResult += (sender, result) => OnUIThread (() => EndActivation (result));
			sessionManager.CreateActivationFailed += (sender, error) => OnUIThread (() =>
			{
				if (ActivateFailed != null)
					ActivateFailed (this, EventArgs.Empty);
			});
		}

		public IActivationSettings ActivationSettings
		{
			get { return m_activationSettings; }
			set
			{
				m_activationSettings = value;
				RaisePropertyChanged ("ActivationSettings");
			}
		}

		public Guid ActivationProductId { get; set; }

		public string ActivationProductPublicKey { get; set; }

		public string DeviceId { get; set; }

		public string DeviceName { get; set; }

		/// <summary>
		/// Gives 0 when no user is logged in, so any stored account id other than 0 then counts as
		/// a mismatch.
		/// </summary>
		private int AccountId
		{
			get
			{
				UserInfo userInfo = m_sessionContext.SessionManager.UserInfo;
				return userInfo != null ? userInfo.AccountId : 0;
			}
		}

		public virtual bool IsActivationNeeded ()
		{
			return DoIsActvationNeeded ();
		}

		protected bool DoIsActvationNeeded ()
		{
			// The cheap checks run first. Missing settings, a missing code, or a code stored for
			// another account or device means a new activation, without verifying the signature.
			if (m_activationSettings == null || string.IsNullOrEmpty (m_activationSettings.SerializedActivationCode)
			    || m_activationSettings.AccountId != AccountId || m_activationSettings.DeviceId != DeviceId)
				return true;
			VerifyActivationCodeResult result = new ActivationHelpers ().VerifyActivationCode (m_activationSettings.SerializedActivationCode, ActivationProductPublicKey);
			// Example: with a refresh period of 7 days, a code requested 8 days ago is due again
			// even though it still verifies.
			return result.OperationStatus != VerifyActivationCodeOperationStatusEnum.VerifyActivationCodeOk
				|| DateTime.UtcNow - m_activationSettings.ActivationRequestTime > result.ActivationRefreshPeriod;
		}

		public Guid IsFeatureActivated (Guid featureId, string featurePublicKey, int accountId)
		{
			// A feature is only checked against a product code that itself verifies; otherwise the
			// result is Guid.Empty.
			if (m_activationSettings == null || string.IsNullOrEmpty (m_activationSettings.SerializedActivationCode))
				return Guid.Empty;
			ActivationHelpers helpers = new ActivationHelpers ();
			if (helpers.VerifyActivationCode (m_activationSettings.SerializedActivationCode, ActivationProductPublicKey).OperationStatus != VerifyActivationCodeOperationStatusEnum.VerifyActivationCodeOk)
				return Guid.Empty;
			// The feature check uses the caller's accountId, not the logged-in account.
			return helpers.VerifyFeature (featureId, featurePublicKey, DeviceId, accountId);
		}

		/// <summary>
		/// Stores a granted activation; either way the caller learns the platform's answer.
		/// </summary>
		private void EndActivation (CreateActivationResult result)
		{
			CreateActivationOperationStatusEnum status = result.OperationStatusFromInt;
			// A granted code arriving while ActivationSettings is null is not stored anywhere.
			if (status == CreateActivationOperationStatusEnum.CreateActivationOk && m_activationSettings != null)
			{
				m_activationSettings.SerializedActivationCode = result.ActivationCode;
				m_activationSettings.AccountId = AccountId;
				m_activationSettings.DeviceId = DeviceId;
				// The UTC stamp matches the UtcNow arithmetic in DoIsActvationNeeded.
				m_activationSettings.ActivationRequestTime = DateTime.UtcNow;
				RaisePropertyChanged ("ActivationSettings");
			}
			if (ActivateFinished != null)
				ActivateFinished (this, status);
		}

		private void OnUIThread (Action action)
		{
			// Without a dispatcher the action runs at once on the calling thread.
			IExtendedDispatcher dispatcher = Dispatcher;
			if (dispatcher != null)
				dispatcher.BeginInvoke (action);
			else
				action ();
		}
	}
}
