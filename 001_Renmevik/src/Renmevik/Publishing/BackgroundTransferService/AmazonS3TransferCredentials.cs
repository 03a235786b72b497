using System;
using System.Net;
using Amazon;

namespace Renmevik.Publishing.BackgroundTransferService
{
    /// <summary>
    /// Storage credentials of one upload context: the keys, the bucket and the folder the files go to.
    /// </summary>
    public class AmazonS3TransferCredentials : IBackgroundTransferCredentials
    {
        public Guid SecurityToken { get; set; }
        public byte[] SymetricEncryptionKey { get; set; }
        public string ValidatedRootFolder { get; set; }
        public NetworkCredential NetworkCredentials
        {
            get { return new NetworkCredential(AWSAccessKeyId, AWSSecretAccessKey); }
        }

        public string AWSAccessKeyId { get; set; }
        public string AWSSecretAccessKey { get; set; }
        // Null when the keys are fixed ones rather than temporary.
        public string AWSSessionToken { get; set; }
        public string BucketName { get; set; }
        public RegionEndpoint RegionEndPoint { get; set; }

        public string GenerateCloudKeyForFile(string target)
        {
            return ValidatedRootFolder + "/" + BackgroundUploadManager.GetSafeNameForWeb(target.Replace('\\', '/').TrimStart('/'));
        }
    }
}
