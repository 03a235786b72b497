using System;
using System.Security.Cryptography;

namespace Renmevik.DCPSecurity.Base
{
    public class RSASignatureChecker
    {
        // The Length of the key determines the usage
        // Small key are faster to check but can be broken in less time
        // Larger RSA key are much slower to check and consume a lot of battery.
        // 768 bits is the minimum viable length
        public const int RSA_KEY_LENGTH = 1024;

        // If an algorithm is broken find easily fake signatures then other algorithm has to be chosen
        public const string HASH_ALGORITHM = "SHA512";

        /// <summary>
        /// The data and the signature must both be Base64. The key must be in RSA XML form. Empty
        /// inputs return false, while malformed Base64 throws.
        /// </summary>
        internal static bool VerifyData(string signedData, string signature, string publicKey)
        {
            if (string.IsNullOrEmpty(signedData) || string.IsNullOrEmpty(signature) || string.IsNullOrEmpty(publicKey))
            {
                return false;
            }
            var bytesSignedData = System.Convert.FromBase64String(signedData);
            var bytesSignature = System.Convert.FromBase64String(signature);
            // The key size passed here is replaced by the key loaded from the XML.
            using (var rsa = new RSACryptoServiceProvider(RSA_KEY_LENGTH))
            {
                rsa.FromXmlString(publicKey);
                return rsa.VerifyData(bytesSignedData, HASH_ALGORITHM, bytesSignature);            
            }
        }
    }
}
