namespace Renmevik.Publishing.BackgroundTransferService
{
    using System;
    using System.Net;

    /// <summary>
    /// Upload context data handed to a job. Concrete jobs may require a specific implementation.
    /// </summary>
    public interface IBackgroundTransferCredentials
    {
        /// <summary>
        /// Gets the unique identifier of the file upload context object
        /// </summary>
        /// <value>
        /// The unique identifier of the file upload context object
        /// </value>
        Guid SecurityToken
        {
            get;
        }

        /// <summary>
        /// Gets the symetric encryption key to use for hash key generation 
        /// </summary>
        /// <value>
        /// The symetric encryption key to use for hash key generation 
        /// </value>
        byte[] SymetricEncryptionKey
        {
            get;
        }

        /// <summary>
        /// The validated path of the pool, on which uploading should take place
        /// </summary>
        string ValidatedRootFolder
        {
            get;
        }

        /// <summary>
        /// Gets the remote network file credentials.
        /// </summary>
        NetworkCredential NetworkCredentials
        {
            get;
        }
    }
}
