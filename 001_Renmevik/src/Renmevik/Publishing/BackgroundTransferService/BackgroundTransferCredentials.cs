/*
 * Holds session values copied from an upload context acknowledgement, for use by transfer jobs.
 */
using System;

using Renmevik.MediaServerUploadService.Core;
using System.Net;

namespace Renmevik.Publishing.BackgroundTransferService
{
  class BackgroundTransferCredentials : IBackgroundTransferCredentials
  {
    public BackgroundTransferCredentials(UploadContextAck uploadContextAck)
    {
      SecurityToken = uploadContextAck.SessionSecurityToken;
      ValidatedRootFolder = uploadContextAck.ValidatedRootFolder;
      SymetricEncryptionKey = uploadContextAck.SymetricEncryptionKey;
    }

    /// <summary>
    /// Unlike the other constructor, this one also copies the media server address into
    /// HostAddress; the first leaves it null.
    /// </summary>
    public BackgroundTransferCredentials(Library.Web.CBSUploadContextAck uploadContextAck)
    {
      SecurityToken = uploadContextAck.SessionSecurityToken;
      ValidatedRootFolder = uploadContextAck.ValidatedRootFolder;
      SymetricEncryptionKey = uploadContextAck.SymetricEncryptionKey;
      HostAddress = uploadContextAck.MediaServerAddress;
    }

    public Guid SecurityToken { get; private set; }
    public string ValidatedRootFolder { get; private set; }
    public byte[] SymetricEncryptionKey { get; private set; }

    public string HostAddress { get; private set; }

    /// <summary>
    /// Always null, so a request whose Credentials are taken from here carries none.
    /// </summary>
    public NetworkCredential NetworkCredentials
    {
      get
      {
        return null;
      }
    } 
  }
}
