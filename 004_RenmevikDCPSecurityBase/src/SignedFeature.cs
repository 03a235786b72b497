/*
 * One feature entry of an activation code: a feature id, a secret Guid, and a signature that
 * ActivationHelpers.VerifyFeature checks over text built from the id, secret, device, account and
 * expiration. The secret is what VerifyFeature hands back when that check passes.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

using ConvertDcpSecurity = System.Convert;

namespace Renmevik.DCPSecurity.Base
{
    //List of features are specific to a product. A product is also a version of the code running on different 
    [DataContract(Namespace = NetworkServiceDefinition.NAMESPACE, Name = NetworkServiceDefinition.SIGNEDFEATURE)]
    public class SignedFeature
    {
        #region Constructors

        public SignedFeature(Guid featureId, string signature, Guid secret)
        {
            FeatureId = featureId;
            Signature = signature;
            Secret = secret;
        }
        #endregion

        #region Methods and Properties

        [DataMember(Name = NetworkServiceDefinition.SFEATURE_FEATUREID, IsRequired = true, Order = 1)]
        internal Guid FeatureId
        {
            get;
            private set;
        }


        [DataMember(Name = NetworkServiceDefinition.SFEATURE_SIGNATURE, IsRequired = true, Order = 1)]
        internal string Signature
        {
            get;
            private set;
        }

        [DataMember(Name = NetworkServiceDefinition.SFEATURE_SECRET, IsRequired = true, Order = 1)]
        internal Guid Secret
        {
            get;
            private set;
        }

        /// <summary>
        /// Returns base64 of the UTF-8 bytes of the text, the form RSASignatureChecker.VerifyData
        /// decodes back into bytes; for example, "ab" becomes "YWI=".
        /// </summary>
        public static string GetBase64String(string dataAsString)
        {
            var encoding = new UTF8Encoding();
            var bytesCurrent = encoding.GetBytes(dataAsString);
            return ConvertDcpSecurity.ToBase64String(bytesCurrent);
        }

        #endregion

    }
}
