using System;
using System.Collections.Generic;
using System.ComponentModel;

using Renmevik.ViewModel.Session;

using Renmevik.Common;
using Renmevik.ViewModel;

namespace Renmevik.Application.EasyNote.Base
	{
	/// <summary>
	/// Feature switches for the UI. In standalone mode, editing features are hidden, but export is
	/// always allowed.
	/// </summary>
	public class ApplicationConfiguration : BindableObject
	{
		private IActivationViewModel m_activationViewModel;
		private ILoginViewModel m_loginViewModel;

		public ApplicationConfiguration ()
		{
			IsStandalone = false;
			ReadConfigurationFile ();
		}

		public IActivationViewModel ActivationViewModel 
		{
			get { return m_activationViewModel; }
			// Unhooks the old view model before hooking the new one, so a replaced instance cannot
			// keep raising AllowExport.
			set {
				if (m_activationViewModel != null )
					m_activationViewModel.PropertyChanged -= ActivationViewModel_PropertyChanged;

				m_activationViewModel = value;
				if (m_activationViewModel != null)
					m_activationViewModel.PropertyChanged += ActivationViewModel_PropertyChanged;

				// AllowExport depends on this view model, so bindings are told to re-read it
				// whenever it is swapped.
				RaisePropertyChanged ("AllowExport");
			}
		}

		void ActivationViewModel_PropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			// Any activation property change may alter the result of the feature check, so no
			// property-name filter is applied here.
			RaisePropertyChanged ("AllowExport");
		}

		public ILoginViewModel LoginViewModel 
		{
			get { return m_loginViewModel; }
			set {
				if (m_loginViewModel != null)
					m_loginViewModel.PropertyChanged -= LoginViewModel_PropertyChanged;

				m_loginViewModel = value;
				if (m_loginViewModel != null)
					m_loginViewModel.PropertyChanged += LoginViewModel_PropertyChanged;

				RaisePropertyChanged ("AllowExport");
			}
		}

		void LoginViewModel_PropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			// Only the account id feeds AllowLaunchApplication, so other login changes are
			// ignored.
			if (IsProperty(sender, e, "AccountId"))
				RaisePropertyChanged ("AllowExport");
		}

		/// <value><c>true</c> if allow launch application UI; otherwise, <c>false</c>.</value>
		public bool AllowLaunchApplication {
			get { 
				// Any missing piece fails closed: no activation view model, no settings, an empty
				// activation code, no login, or an account id of 0 all deny launch.
				if (ActivationViewModel == null || 
					ActivationViewModel.ActivationSettings == null ||
					string.IsNullOrEmpty(ActivationViewModel.ActivationSettings.SerializedActivationCode) ||
					LoginViewModel == null ||
					LoginViewModel.AccountId == 0)
					return false;

				// The feature check is bound to the logged-in account. Launch is allowed only when
				// the returned code equals the expected Guid below.
				var TableCode = ActivationViewModel.IsFeatureActivated (
					new Guid ("c3b71860-83f2-469f-802f-ee9bf4f7ce13"), 
					@"<RSAKeyValue><Modulus>kVIxOz6XrvINsOKnB9SPBRnSNzSpIAQW8Y6v0K9xDKF3kEM+YkPypX5GGrRNtForQq11R3LtmVNKvQSiWoWYD9W67xVcd5hCrf0wFBkYCBOA5FDleFApY/RyGkQvHb0OCuSF4aT4abSct59mcw3TzRItZf86dnjjmOLxUoRBiKM=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>", 
					LoginViewModel.AccountId);

				return TableCode == new Guid("44ccf614-98a5-4e26-9813-2ef340739580");
			}
		}

		/// <value><c>true</c> if this instance is standalone; otherwise, <c>false</c>.</value>
		public bool IsStandalone { get; set; }

		/// <value><c>true</c> if allow logout button; otherwise, <c>false</c>.</value>
		public bool AllowLogoutButton { get { return !IsStandalone; } }

		/// <summary>
		/// Allows the delete tagging button.
		/// </summary>
		/// <value><c>true</c> if this instance allow delete tagging button; otherwise, <c>false</c>.</value>
		public bool AllowDeleteTaggingButton { get { return !IsStandalone; } }

		/// <summary>
		/// Allows the duplicate tagging button.
		/// </summary>
		/// <value><c>true</c> if this instance allow duplicate tagging button; otherwise, <c>false</c>.</value>
		public bool AllowDuplicateTaggingButton { get { return !IsStandalone; } }

		/// <summary>
		/// Allows the add tagging button.
		/// </summary>
		/// <value><c>true</c> if allow add tagging button; otherwise, <c>false</c>.</value>
		public bool AllowAddTaggingButton { get { return !IsStandalone; } }

		/// <value><c>true</c> if allow lock tagging panel; otherwise, <c>false</c>.</value>
		public bool AllowLockTaggingPanel { get { return !IsStandalone; } }

		/// <value><c>true</c> if allow players property; otherwise, <c>false</c>.</value>
		public bool AllowPlayersProperty { get { return !IsStandalone; } }

		/// <value><c>true</c> if allow 2nd tagging panel; otherwise, <c>false</c>.</value>
		public bool Allow2ndTaggingPanel { get { return !IsStandalone; } }

		/// <value><c>true</c> if allow scene name edition; otherwise, <c>false</c>.</value>
		public bool AllowSceneNameEdition { get { return !IsStandalone; } }

		/// <value><c>true</c> if allow add button group; otherwise, <c>false</c>.</value>
		public bool AllowAddButtonGroup { get { return !IsStandalone; } }

		/// <value><c>true</c> if allow keyword add (documents only); otherwise, <c>false</c>.</value>
		public bool AllowAddDocumentKeyword { get { return !IsStandalone; } }
		
		/// <value><c>true</c> if allow move button; otherwise, <c>false</c>.</value>
		public bool AllowMoveButton { get { return !IsStandalone; } }	

		/// <value><c>true</c> if allow new scene; otherwise, <c>false</c>.</value>
		public bool AllowStartNewScene { get { return !IsStandalone; } }
		
		/// <value><c>true</c> if allow publish button; otherwise, <c>false</c>.</value>
		public bool AllowPublish { get { return !IsStandalone; } }
		
		/// <value><c>true</c> if allow export; otherwise, <c>false</c>.</value>
		public bool AllowExport { get { return IsStandalone || AllowLaunchApplication; } }
		
		/// <value><c>true</c> if the tutorial template must be created; otherwise, <c>false</c>.</value>
		public bool MustCreateTutorialTemplate { get { return true; } }
		
		/// <value><c>true</c> if allow in note taking edit notebook event; otherwise, <c>false</c>.</value>
		public bool AllowEditNotebookEvent { get { return false; } }
		
		/// <value>The authentication providers.</value>
		public IDictionary<string, object> Authentication {
			get {
				// A new dictionary is built on every get, so changes made by a caller are not
				// kept.
				return new Dictionary<string, object> {
					{ "renmevik", null },
					{ "facebook", null },
					{ "google", null },
					{ "apple", null },
				};
			}
		}
		
		protected void ReadConfigurationFile()
		{
		}
	}
}
