using System.Runtime.Serialization;

namespace Renmevik.Library.Web
{
    /// <summary>
    /// Temporary storage credentials the server gives with an upload context.
    /// </summary>
    [DataContract]
    public class CBSAWSCredentials
    {
        [DataMember]
        public string AccessKeyId { get; set; }

        [DataMember]
        public string SecretAccessKey { get; set; }

        [DataMember]
        public string SessionToken { get; set; }

        [DataMember]
        public string BucketName { get; set; }

        [DataMember]
        public string Region { get; set; }
    }
}
