/*
 * Receipt validation request holding an in-app product id and the raw receipt data. Its helpers
 * ask InAppProductInfo which store the id belongs to.
 */
using System.Runtime.Serialization;

namespace Renmevik.DCPSecurity.Base
{
    [DataContract(Namespace = NetworkServiceDefinition.NAMESPACE, Name = NetworkServiceDefinition.VALIDATERECEIPT_REQUEST)]
    public class ValidateReceiptRequest
    {
        [DataMember(Name = NetworkServiceDefinition.VRR_IN_APP_PRODUCT_ID, IsRequired = true, Order = 1)]
        public string InAppProductId { get; set; }

        [DataMember(Name = NetworkServiceDefinition.VRR_RECEIPT_DATA, IsRequired = true, Order = 1)]
        public string ReceiptData { get; set; }

        /// <summary>
        /// Both store helpers decide from the product id alone; the receipt data is not looked at.
        /// </summary>
        public bool IsAppleInApp 
        {
            get { return InAppProductInfo.IsAppleInAppFromProductId(InAppProductId); } 
        }

        public bool IsGoogleInApp
        {
            get { return InAppProductInfo.IsGoogleInAppFromProductId(InAppProductId); }
        }
    }
}
