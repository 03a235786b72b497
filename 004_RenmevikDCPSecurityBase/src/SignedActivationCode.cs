/*
 * Pairs an ActivationCode with a base64 RSA signature made over that code's own serialized string.
 * The pair travels as base64 of its DataContractSerializer XML.
 * ActivationHelpers.VerifyActivationCode reads it with CreateFromSerializedString, serializes the
 * inner code again and checks the signature against that.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

using ConvertDcpSecurity = System.Convert;

namespace Renmevik.DCPSecurity.Base
{
    [DataContract(Namespace = NetworkServiceDefinition.NAMESPACE, Name = NetworkServiceDefinition.SIGNEDACTIVATIONCODE)]
    public class SignedActivationCode
    {
        #region Constructor

        public SignedActivationCode(string signature, ActivationCode activationCode)
        {
            Signature = signature;
            ActivationCode = activationCode;
        }
        #endregion

        #region Methods and Properties

        /// <summary>
        /// An activation code is only valid where it's signature is correct
        /// </summary>
        [DataMember(Name = NetworkServiceDefinition.SACTVCODE_SIGNATURE, IsRequired = true, Order = 1)]
        internal string Signature
        {
            get;
            private set;
        }

        [DataMember(Name = NetworkServiceDefinition.SACTVCODE_ACTIVATIONCODE, IsRequired = true, Order = 1)]
        internal ActivationCode ActivationCode
        {
            get;
            private set;
        }

        /// <summary>
        /// Writes the whole pair, signature included, in the form CreateFromSerializedString
        /// expects.
        /// </summary>
        public string WriteToSerializedString()
        {
            using (var memoryStream = new MemoryStream())
            {
                var serializer = new DataContractSerializer(typeof(SignedActivationCode));
                serializer.WriteObject(memoryStream, this);
                var data = memoryStream.ToArray();
                return ConvertDcpSecurity.ToBase64String(data);
            }
        }

        /// <summary>
        /// Throws on malformed base64 or XML; VerifyActivationCode catches this and reports
        /// VerifyActivationCodeNotOk.
        /// </summary>
        internal static SignedActivationCode CreateFromSerializedString(string data)
        {
            var bytesData = ConvertDcpSecurity.FromBase64String(data);
            using (var memoryStream = new MemoryStream(bytesData))
            {
                var serializer = new DataContractSerializer(typeof(SignedActivationCode));
                return (SignedActivationCode)serializer.ReadObject(memoryStream);
            }
        }

        #endregion

    }
}
