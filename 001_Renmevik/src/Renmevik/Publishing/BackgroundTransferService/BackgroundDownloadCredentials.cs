/*
 * Wraps a NetworkCredential as transfer credentials for downloads; the constructor stores it as
 * the only readable value, and each other credential member throws NotSupportedException when
 * read.
 */
using System.Net;
using Renmevik.Common;
using Renmevik.Component.ReporterLib;


namespace Renmevik.Publishing.BackgroundTransferService
{
    public class BackgroundDownloadCredentials: IBackgroundTransferCredentials
    {
        public BackgroundDownloadCredentials(System.Net.NetworkCredential credentials)
        {
            NetworkCredentials= credentials;
        }

        /// <summary>
        /// Code holding this object through IBackgroundTransferCredentials should read only
        /// NetworkCredentials, since these four getters throw on any access.
        /// </summary>
        public System.Guid SecurityToken{get{throw new System.NotSupportedException();}}
        public string ValidatedRootFolder{get{throw new System.NotSupportedException();}}
        public byte[] SymetricEncryptionKey{get{throw new System.NotSupportedException();}}
        public string HostAddress{get{throw new System.NotSupportedException();}}
        public NetworkCredential NetworkCredentials{get;private set;}
    }
}
