/*
 * Identifies a product by an optional string id under the wire name pid. Because the member is
 * optional, it deserializes as null when absent.
 */
namespace Renmevik.DCPSecurity.Base
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.IO;
	using global::System.Linq;
	using global::System.Text;
	using global::System.Threading.Tasks;
	using global::System.Runtime.Serialization;

	[DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "ProductInfo")]
	public class ProductInfo
	{
		[DataMember(Name = "pid")]
		public string ProductId { get; set; }
	}
}
