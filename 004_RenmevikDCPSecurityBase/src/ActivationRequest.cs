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
	/// Device activation request. All Order 1 members are required; Version is optional.
	/// </summary>
	[DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "ActivationRequest")]
	public class ActivationRequest
	{
		/// <summary>
		/// ID of the device being configured.
		/// </summary>
		[DataMember(Name = "di", IsRequired = true, Order = 1)]
		public string DeviceId { get; set; }

		/// <summary>
		/// Product's ID of the installation.
		/// </summary>
		[DataMember(Name = "pi", IsRequired = true, Order = 1)]
		public Guid ProductId { get; set; }

		/// <summary>
		/// Name of the device being configured.
		/// </summary>
		[DataMember(Name = "dn", IsRequired = true, Order = 1)]
		public string DeviceName { get; set; }

		/// <summary>
		/// Device time in UTC.
		/// </summary>
		[DataMember(Name = "dt", IsRequired = true, Order = 1)]
		public DateTime DeviceTime { get; set; }

		/// <summary>
		/// The version of DCPClient
		/// </summary>
		[DataMember(Name = "ve", IsRequired = false, Order = 2)]
		public string Version { get; set; }
	}
}
