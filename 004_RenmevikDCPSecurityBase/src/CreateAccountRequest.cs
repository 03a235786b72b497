/*
 * Account-creation request sent as a data contract, and also as a Base64 string.
 * WriteToSerializedString writes the object with DataContractSerializer into memory and
 * Base64-encodes the bytes. CreateFromSerializedString reverses both steps. No member sets Order,
 * so the serializer writes the members in alphabetical order of their wire names.
 */
namespace Renmevik.DCPSecurity.Base
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Collections.ObjectModel;
    using global::System.IO;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Threading.Tasks;
    using global::System.Runtime.Serialization;

    [DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "CreateAccountRequest")]
    public class CreateAccountRequest
    {
        /// <summary>
        /// The username must to be between 4 and 20 chars long.
        /// </summary>
        [DataMember(Name = "un", IsRequired = true)]
        public string UserName { get; set; }

        /// <summary>Password must to be between 6 and 20 chars long.</summary>
        [DataMember(Name = "pw", IsRequired = true)]
        public string Password { get; set; }

        /// <summary>
        /// Required only for presence; no format check happens here.
        /// </summary>
        [DataMember(Name = "ea", IsRequired = true)]
        public string EmailAddress { get; set; }

        /// <summary>
        /// Client App Info for identifying your client app version.
        /// </summary>
        [DataMember(Name = "cai")]
        public ClientAppInfo ClientAppInfo { get; set; }

        /// <summary>Optional account info</summary>
        [DataMember(Name = "ai")]
        public CreateAccountOptionalInfo OptionalAccountInfo { get; set; }

        /// <summary>
        /// FromBase64String throws FormatException on text that is not Base64. ReadObject throws
        /// when un, pw or ea is missing from the XML.
        /// </summary>
        public static CreateAccountRequest CreateFromSerializedString(string data)
        {
            // Perform the Base64 decoding
            byte[] encodedData = Convert.FromBase64String(data);

            using (MemoryStream ms = new MemoryStream(encodedData))
            {
                DataContractSerializer ser = new DataContractSerializer(typeof(CreateAccountRequest));
                CreateAccountRequest obj = (CreateAccountRequest)ser.ReadObject(ms);
                return obj;
            }
        }

        public string WriteToSerializedString()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                DataContractSerializer ser = new DataContractSerializer(typeof(CreateAccountRequest));
                ser.WriteObject(ms, this);
                byte[] bufStream = ms.ToArray();
                // ToArray copies only the bytes written, not the stream's spare buffer capacity.
                return Convert.ToBase64String(bufStream);
            }
        }
    }
}
