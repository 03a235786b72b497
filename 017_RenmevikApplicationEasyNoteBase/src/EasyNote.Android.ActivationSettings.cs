/*
 * Holds persisted activation data as a bindable object: account id, device id, serialized
 * activation code, request time and settings version. The account id is kept only in encrypted
 * string form, and that string is what gets serialized. The integer AccountId decrypts and parses
 * that string on each read. The string setters raise a change only when the value actually
 * differs.
 */
using System;
using System.Xml.Serialization;

using Renmevik.Common;
using Renmevik.ViewModel;
using Renmevik.ViewModel.Session;
using Renmevik.DCPSecurity.Base;



namespace Renmevik.Application.EasyNote.Base
{
	[Serializable()]
	public class ActivationSettings : BindableObject, IActivationSettings
	{
		const string LATEST_VERSION = "1.0";
			
		#region CleanActivation

		private string m_accountId; 
		private string m_serializedActivationCode;
		private string m_deviceId;
		private DateTime m_activationTime;
		private string m_version= "1.0";

		/// <summary>
		/// Returns -1 when no encrypted value is stored, or when decrypting or parsing fails, since
		/// any exception is swallowed.
		/// </summary>
		[XmlIgnore]
		public int AccountId
		{
			get {
				if (!string.IsNullOrEmpty(EncryptedAccountId))
				{
					try	
					{
						return int.Parse(EncryptedAccountId.Decrypt());
					}
					catch (Exception)
					{
					}
				}
		
				return -1;
			}
			set {
				// Always raises AccountId, while EncryptedAccountId raises its own change only
				// when the encrypted text differs.
				EncryptedAccountId = value.ToString().Encrypt ();
				RaisePropertyChanged ("AccountId");
			}
		}

		public string EncryptedAccountId {
			get { return m_accountId; }
			set 
			{ 
				if (m_accountId == value)
				{
					return;
				}
				m_accountId = value; 
				RaisePropertyChanged ("EncryptedAccountId");
			}
		}

		#endregion
		public string DeviceId 
		{ 
			get { return m_deviceId; }
			set 
			{ 
				if (m_deviceId == value)
					return;
				
				m_deviceId = value; 
				RaisePropertyChanged("DeviceId");
			}
		}	
		
		public string SerializedActivationCode
		{
			get
			{
				return m_serializedActivationCode;
			}
			set
			{
				if (m_serializedActivationCode == value)
					return;
				
				m_serializedActivationCode = value;
				RaisePropertyChanged("SerializedActivationCode");
			}
		}
		
		public DateTime ActivationRequestTime
		{
			get { return m_activationTime; }
			set 
			{ 
				if (m_activationTime == value)
					return;
				
				m_activationTime = value;
				RaisePropertyChanged("ActivationRequestTime");
			}
		}
			
		/// <summary>
		/// Writes the fields directly, so no change notifications are raised; DeviceId and the
		/// account id keep their values.
		/// </summary>
		protected void ResetToDefault()
	    {
		    m_serializedActivationCode = string.Empty;
			m_activationTime = DateTime.MinValue;
	    }

		// IVersionableSettings 
		public string Version { 
			get { return m_version; } 
			set { m_version = value; RaisePropertyChanged ("Version"); } 
		}

		/// <summary>
		/// new Version needs two to four numeric parts, so a null, empty or one-part value such as
		/// 1 throws here. Otherwise Version is always stamped with LATEST_VERSION.
		/// </summary>
		public void Validate ()
		{
			var testVersion = new Version (Version);
			var latestVersion = new Version (LATEST_VERSION);
			if (testVersion < latestVersion) {
				// Nothing to do yet, keep for further placeholder
			}
				
			Version = LATEST_VERSION;
		}
	}
}
