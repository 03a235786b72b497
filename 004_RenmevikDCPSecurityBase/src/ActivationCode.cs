using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

using ConvertDcpSecurity = System.Convert;

namespace Renmevik.DCPSecurity.Base
{
    /// <summary>
    /// An activation code is a structure which contains all the information which is used by the
    /// client to check if the customer has access to the license in his device
    /// An activation code is composed of:
    /// PublicKey of the product
    /// Expiration date
    /// list of features (Features are Business rule controlled)
    /// The activation code is signed with the private key of the product
    /// Note that the activation key include the full list of features available for the product. Some of them 
    /// are not available to the customer because they are either too expensive or just not included
    ///
    /// The activation code is just a structure and does not contain any method to check the actual value of the
    /// signature fields. The interpretation of the value is left to outside objects.
    /// These objects will also have a concept of refresh period.
    /// 
    /// The refresh period being a server inforation that is returned and compared with the local value.
    /// 
    /// Note that this code is only as good as the protection against experts who can read the transmitted data on the fly
    /// on requires that the device or computer is protected against rogue program.
    /// </summary>
    [DataContract(Namespace = NetworkServiceDefinition.NAMESPACE, Name = NetworkServiceDefinition.ACTIVATIONCODE)]
    public class ActivationCode
    {
        /// <summary>
        /// Compared against Setting.NULL_DATETIME to mean unlimited validity. Any other value is
        /// treated as an expiry time in UTC.
        /// </summary>
        [DataMember(Name = NetworkServiceDefinition.ACTVCODE_EXPIRATIONDATE, IsRequired = true, Order=1)]
        internal DateTime ExpirationDate
        {
            get;
            private set;
        }

        /// <summary>
        /// Local period of time at which a local activation code should be refreshed from server
        /// </summary>
        [DataMember(Name = NetworkServiceDefinition.ACTVCODE_REFRESHPERIOD, IsRequired = true, Order = 1)]
        internal TimeSpan RefreshPeriod
        {
            get;
            private set;
        }

        [DataMember(Name = NetworkServiceDefinition.ACTVCODE_SIGNEDFEATURELIST, IsRequired = true, Order = 1)]
        internal List<SignedFeature> SignedFeatureList
        {
            get;
            private set;
        }

        #region Constructors

        public ActivationCode(DateTime expirationDate, TimeSpan refreshPeriod, List<SignedFeature> signedFeatureList)
        {
            ExpirationDate = expirationDate;
            RefreshPeriod = refreshPeriod;
            SignedFeatureList = signedFeatureList;
        }

        #endregion

        #region Methods and properties

        /// <summary>
        /// The verifier re-serializes the deserialized code with this method and checks the
        /// signature against the result. Any change to the members, their names or their order
        /// breaks all signatures issued earlier.
        /// </summary>
        public string WriteToSerializedString()
        {
            using (var memoryStream = new MemoryStream())
            {
                var serializer = new DataContractSerializer(typeof(ActivationCode));
                serializer.WriteObject(memoryStream, this);
                var data = memoryStream.ToArray();
                return ConvertDcpSecurity.ToBase64String(data);
            }
        }

        internal bool HasUnlimitedValidity
        {
            get { return ExpirationDate == Setting.NULL_DATETIME; }
        }

        internal bool HasExpired
        {
            // Compared with UtcNow, so ExpirationDate has to hold a UTC time or the check shifts
            // by the local offset.
            get { return (!HasUnlimitedValidity && (ExpirationDate < DateTime.UtcNow)); }
        }

        internal bool IsRefreshPeriodCorrect
        {
            // Zero or negative periods are rejected during verification.
            get { return RefreshPeriod > TimeSpan.Zero; }
        }
        internal bool AreFeaturesCorrect
        {
            // False for null and for an empty list, so an empty code never verifies.
            get { return ((SignedFeatureList != null) && (SignedFeatureList.Count > 0)); }
        }
        #endregion
    }
}
