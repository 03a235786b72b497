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
	/// Automatic-login credentials reuse an id issued by an earlier login result. The id may have
	/// expired by the time it is used.
	/// </summary>
	[DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "AutomaticLoginInfo")]
	public class AutomaticLoginInfo
	{
		/// <summary>Automatic login id. This id should have been communicated by the server and it mighty have expired, so catch exceptions</summary>
		[DataMember(Name = "ali", IsRequired = true, Order = 1)]
		public string AutomaticLoginId { get; set; }

		/// <summary>
		/// Client App Info for identifying your client app version.
		/// </summary>
		[DataMember(Name = "cai", IsRequired = false, Order = 1)]
		public ClientAppInfo ClientAppInfo { get; set; }

		/// <summary>
		/// Decodes Base64 and then reads DataContractSerializer XML; malformed input throws.
		/// </summary>
		public static AutomaticLoginInfo CreateFromSerializedString(string data)
		{
			// Perform the Base64 decoding
			byte[] encodedData = Convert.FromBase64String(data);

			using (MemoryStream ms = new MemoryStream(encodedData))
			{
				DataContractSerializer ser = new DataContractSerializer(typeof(AutomaticLoginInfo));
				AutomaticLoginInfo obj = (AutomaticLoginInfo)ser.ReadObject(ms);
				return obj;
			}
		}

		/// <summary>
		/// Inverse of CreateFromSerializedString.
		/// </summary>
		public string WriteToSerializedString()
		{
			using (MemoryStream ms = new MemoryStream())
			{
				DataContractSerializer ser = new DataContractSerializer(typeof(AutomaticLoginInfo));
				ser.WriteObject(ms, this);
				byte[] bufStream = ms.ToArray();
				return Convert.ToBase64String(bufStream);
			}
		}
	}
}
