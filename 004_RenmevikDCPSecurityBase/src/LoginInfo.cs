namespace Renmevik.DCPSecurity.Base
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.IO;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Threading.Tasks;
    using global::System.Runtime.Serialization;

	/// <summary>
	/// Username-or-email and password login credentials. They can round-trip through a Base64
	/// string.
	/// </summary>
	[DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "LoginInfo")]
	public class LoginInfo
	{
		/// <summary>The login of this Renmevik user. You may also provide its email address.</summary>
		[DataMember(Name = "unoe", IsRequired = true, Order = 1)]
		public string UserNameOrEmail { get; set; }

		/// <summary>The password of this Renmevik user.</summary>
		[DataMember(Name = "p", IsRequired = true, Order = 1)]
		public string Password { get; set; }

		/// <summary>
		/// Client App Info for identifying your client app version.
		/// </summary>
		[DataMember(Name = "cai", IsRequired = false, Order = 1)]
		public ClientAppInfo ClientAppInfo { get; set; }

		/// <summary>
		/// Decodes Base64 and then reads DataContractSerializer XML; malformed input throws.
		/// </summary>
		public static LoginInfo CreateFromSerializedString(string data)
		{
			// Perform the Base64 decoding
			byte[] encodedData = Convert.FromBase64String(data);

			using (MemoryStream ms = new MemoryStream(encodedData))
			{
				DataContractSerializer ser = new DataContractSerializer(typeof(LoginInfo));
				LoginInfo obj = (LoginInfo)ser.ReadObject(ms);
				return obj;
			}
		}

		/// <summary>
		/// Inverse of CreateFromSerializedString. The password is included in the encoded string,
		/// and Base64 does not hide it.
		/// </summary>
		public string WriteToSerializedString()
		{
			using (MemoryStream ms = new MemoryStream())
			{
				DataContractSerializer ser = new DataContractSerializer(typeof(LoginInfo));
				ser.WriteObject(ms, this);
				byte[] bufStream = ms.ToArray();
				return Convert.ToBase64String(bufStream);
			}
		}
	}
}
