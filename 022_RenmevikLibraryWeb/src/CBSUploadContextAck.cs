using System;
using System.Runtime.Serialization;

namespace Renmevik.Library.Web
{
    /// <summary>
    /// The upload context the server opened: its token, folder, key and media server.
    /// </summary>
    [DataContract]
    public class CBSUploadContextAck
    {
        [DataMember]
        public Guid SessionSecurityToken { get; set; }

        [DataMember]
        public string ValidatedRootFolder { get; set; }

        [DataMember]
        public byte[] SymetricEncryptionKey { get; set; }

        [DataMember]
        public string MediaServerAddress { get; set; }

        [DataMember]
        public CBSAWSCredentials AWSCredentials { get; set; }
    }
}
