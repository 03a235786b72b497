/*
 * Sign-in reply with the status as an int, a security token, an automatic login id, the signed-in
 * user's info and two synchronization permissions. On read, the status int is mapped to
 * SignInOperationStatusEnum, and unknown values are reported as SignInFailed.
 * CreateFromSerializedString and WriteToSerializedString convert between an instance and base64
 * text of its DataContractSerializer XML, each reversing the other.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using ConvertDcpSecurity = System.Convert;

namespace Renmevik.DCPSecurity.Base
{
    [DataContract(Namespace = NetworkServiceDefinition.NAMESPACE, Name = NetworkServiceDefinition.SIGNIN_RESPONSE)]
    public class SignInResponse
    {
        [DataMember(Name = NetworkServiceDefinition.SIR_OPERATION_STATUS, IsRequired = true, Order = 1)]
        public int OperationStatusAsInt { get; set; }

        [DataMember(Name = NetworkServiceDefinition.SIR_SECURITYTOKEN, IsRequired = true, Order = 1)]
        public Guid SecurityToken { get; set; }

        [DataMember(Name = NetworkServiceDefinition.SIR_AUTOMATICLOGINID, IsRequired = true, Order = 1)]
        public string AutomaticLoginId { get; set; }

        [DataMember(Name = NetworkServiceDefinition.SIR_USER_INFO, IsRequired = true, Order = 1)]
        public UserInfo SignedInUserInfo { get; set; }

        /// <summary>
        /// The two permission flags are optional members, so replies without them still deserialize
        /// and the flags stay false.
        /// </summary>
        [DataMember(Name = NetworkServiceDefinition.SIR_CANCREATESYNCHRONIZEDCOLLECTION, IsRequired = false, Order = 1)]
        public bool CanCreateSynchronizedCollection { get; set; }

        [DataMember(Name = NetworkServiceDefinition.SIR_CANSYNCHRONIZE, IsRequired = false, Order = 1)]
        public bool CanSynchronize { get; set; }

        /// <summary>
        /// Scans the defined values for OperationStatusAsInt; any int that is not a member becomes
        /// SignInFailed.
        /// </summary>
        public SignInOperationStatusEnum OperationStatus
        {
            get
            {
                foreach (int status in Enum.GetValues(typeof(SignInOperationStatusEnum)))
                {
                    if (status.Equals(OperationStatusAsInt))
                    {
                        return (SignInOperationStatusEnum)status;
                    }
                }
                // Return the generic error result if OperationStatus value of received content can't be resolved as enum
                return SignInOperationStatusEnum.SignInFailed;
            }
        }

        #region Methods and Properties

        /// <summary>
        /// Throws on invalid base64, or on XML that is not a SignInResponse contract; nothing is
        /// caught here.
        /// </summary>
        public static SignInResponse CreateFromSerializedString(string data)
        {
            var bytesData = ConvertDcpSecurity.FromBase64String(data);
            using (var memoryStream = new MemoryStream(bytesData))
            {
                var serializer = new DataContractSerializer(typeof(SignInResponse));
                return (SignInResponse)serializer.ReadObject(memoryStream);
            }
        }

        /// <summary>
        /// Produces base64 of the serialized XML, which CreateFromSerializedString reads back.
        /// </summary>
        public string WriteToSerializedString()
        {
            using (var memoryStream = new MemoryStream())
            {
                var serializer = new DataContractSerializer(typeof(SignInResponse));
                serializer.WriteObject(memoryStream, this);
                var data = memoryStream.ToArray();
                return ConvertDcpSecurity.ToBase64String(data);
            }
        }

        #endregion

    }
}
