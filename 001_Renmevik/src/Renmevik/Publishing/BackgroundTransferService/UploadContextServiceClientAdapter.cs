/*
 * Wraps the upload context web service client in three asynchronous calls, create, end and abort,
 * each raising its own completion event. Each call builds a fresh client on the static host
 * address, encodes the serialized request with SecurityEncodingFull, and on completion decodes the
 * reply into an acknowledgement object. A reply whose ErrorCode is not ERR_NONE becomes an
 * UploadServiceException in the event arguments, while transport errors are passed on as they are.
 * Create uses an encoder built from the embedded public key; end and abort use one built from the
 * session's symmetric key.
 */
using System;
using System.ServiceModel;
using Renmevik.WebService.Client.Security;
using System.Xml.Serialization;

using Renmevik.MediaServerUploadService.Core;

namespace Renmevik.Publishing.BackgroundTransferService
{
  public class UploadContextServiceClientAdapter
  {
    
    /// <summary>
    /// Built once per adapter from the public key alone. It encodes create requests and credentials
    /// and decodes their replies.
    /// </summary>
    private SecurityEncodingFull m_securityEncoding;
    private static string g_hostaddress = "www.uploadhost.example";
    private static string g_hostname = "DFUploadService";
    private static string g_serviceName = "UploadContextService";
    // Must be in sync with server-side
    private const string publicRSAKey = "<RSAKeyValue><Modulus>nNxGI/X4Nach+sZKv9AtQp/vbbcbrwRCnKDGJIjXrLcQXN/RABJyXr0Zpl8lBv71" +
                                        "A1g08yqchn/ddntJbRcXUuA8gJbT82WuQMH/tpcvSvsjMXYiTBTWIjkAmvj2QztlKjx7MasBARYIV1DW" +
                                        "4k8xt4Je6pLZJxCvXMit9Pwnc9DkPpyjZ4bvuqN2nepCzLZ7uj/At9mj7C5iVl0E+I0bXGd1gXulpgjw" +
                                        "x4RF40pUGZY0eunzIYkQjxKmo5QAFcHm+p0RNeac6eBgtKSd4weWjV2Xxy1u9b0jysMlEqHEExZLQ9lT" +
                                        "aISwIg8w11eevGeJ7zexEi3ZEeV5podvd7UISw==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

    

    #region Public and protected interfaces
    public UploadContextServiceClientAdapter()
    {
      // The encoder's SymetricKey property is later sent to the service with each create request.
      m_securityEncoding = new SecurityEncodingFull(publicRSAKey, null);
    }

    /// <summary>
    /// Static, so setting it affects every adapter, but only for clients created after the change.
    /// </summary>
    public static string Hostaddress
    {
      get
      {
        return g_hostaddress;
      }
      set
      {
        g_hostaddress = value;
      }
    }

    public event EventHandler<UploadFileAsyncCompletedEventArgs<UploadContextAck>> CreateUploadContextCompleted;
    /// <summary>
    /// Subscribes the handler before starting the call so no completion is missed. Because each
    /// call gets a new client, handlers never pile up on a shared one.
    /// </summary>
    public void CreateUploadContextAsync(string cbsAccount, string cbsPswd, UploadContextRequest uploadContextRequest, object userState)
    {
      UploadContextServiceClient client = CreateClient();
      client.CreateUploadContextCompleted += delegate(object sender, CreateUploadContextCompletedEventArgs e)
      {
        // With no subscriber at completion time the result is dropped, since the handler does
        // nothing else.
        if (CreateUploadContextCompleted != null)
        {
          if (e.Error == null)
          {
            UploadFileAsyncCompletedEventArgs<UploadContextAck> postResult;
            UploadContextAck ack = new UploadContextAck();
            // The reply is decoded with the same encoder that encoded the request, then parsed as
            // plain XML into the acknowledgement.
            ack.CreateFromSerializedStringForm(m_securityEncoding.Decode(e.Result, false));
            // A service-level failure is reported through the event's error rather than as a
            // result, and carries the service's code and message.
            if (ack.ErrorCode == MediaServerUploadServiceCoreErrors.ErrorCodes.ERR_NONE)
            {
              postResult = new UploadFileAsyncCompletedEventArgs<UploadContextAck>(ack, e.Cancelled, e.UserState);
            }
            else
            {
              UploadServiceException exc = new UploadServiceException(ack.ErrorCode, ack.ErrorMsg);
              postResult = new UploadFileAsyncCompletedEventArgs<UploadContextAck>(exc, e.Cancelled, e.UserState);
            }

            CreateUploadContextCompleted(this, postResult);
          }
          else
          {
            // Transport errors, timeouts included, are passed through as the event's error without
            // decoding.
            UploadFileAsyncCompletedEventArgs<UploadContextAck> exceptionResult = new UploadFileAsyncCompletedEventArgs<UploadContextAck>(e.Error, e.Cancelled, e.UserState);
            CreateUploadContextCompleted(this, exceptionResult);
          }
        }
      };
      // The account and password go through BuildCryptedCredentials and the request goes as
      // encoded XML text. userState comes back unchanged in the event arguments.
      client.CreateUploadContextAsync(m_securityEncoding.BuildCryptedCredentials(cbsAccount, cbsPswd), m_securityEncoding.SymetricKey, m_securityEncoding.Encode(uploadContextRequest.GetSerializedStringForm(), false), userState);
    }

    public event EventHandler<UploadFileAsyncCompletedEventArgs<UploadContextEndOrAbortAck>> AbortUploadContextCompleted;
    public void AbortUploadContextAsync(Guid securityToken, byte[] symetricKey, UploadContextEndOrAbortRequest abortUploadContextRequest, object userState)
    {
      UploadContextServiceClient client = CreateClient();
      // A separate encoder keyed with the session's symmetric key encodes this request and decodes
      // its reply; the adapter's own encoder is not used.
      SecurityEncodingFull securityEncoding = new SecurityEncodingFull(null, symetricKey);

      client.AbortUploadContextCompleted += delegate(object sender, AbortUploadContextCompletedEventArgs e)
      {
        if (AbortUploadContextCompleted != null)
        {
          if (e.Error == null)
          {
            UploadFileAsyncCompletedEventArgs<UploadContextEndOrAbortAck> postResult;
            // A null result with no transport error is read as an expired session and reported as
            // ERR_CONTEXTSESSION_EXPIRED.
            if (e.Result != null)
            {
              UploadContextEndOrAbortAck uploadContextEndOrAbortAck = new UploadContextEndOrAbortAck();
              uploadContextEndOrAbortAck.CreateFromSerializedStringForm(securityEncoding.Decode(e.Result, false));
              if (uploadContextEndOrAbortAck.ErrorCode == MediaServerUploadServiceCoreErrors.ErrorCodes.ERR_NONE)
              {
                postResult = new UploadFileAsyncCompletedEventArgs<UploadContextEndOrAbortAck>(uploadContextEndOrAbortAck, e.Cancelled, e.UserState);
              }
              else
              {
                var serviceException = new UploadServiceException(uploadContextEndOrAbortAck.ErrorCode, uploadContextEndOrAbortAck.ErrorMsg);
                postResult = new UploadFileAsyncCompletedEventArgs<UploadContextEndOrAbortAck>(serviceException, e.Cancelled, e.UserState);
              }
            }
            else
            {
              var serviceException = new UploadServiceException(MediaServerUploadServiceCoreErrors.ErrorCodes.ERR_CONTEXTSESSION_EXPIRED, "Upload context session has expired");
              postResult = new UploadFileAsyncCompletedEventArgs<UploadContextEndOrAbortAck>(serviceException, e.Cancelled, e.UserState);
            }
          
            AbortUploadContextCompleted(this, postResult);
          }
          else
          {
            UploadFileAsyncCompletedEventArgs<UploadContextEndOrAbortAck> exceptionResult = new UploadFileAsyncCompletedEventArgs<UploadContextEndOrAbortAck>(e.Error, e.Cancelled, e.UserState);
            AbortUploadContextCompleted(this, exceptionResult);
          }
        }
      };
      string encodedReq = securityEncoding.Encode(abortUploadContextRequest.GetSerializedStringForm(), false);
      // The session token travels unencoded beside the encoded request.
      client.AbortUploadContextAsync(securityToken, encodedReq, userState);
    }

    public event EventHandler<UploadFileAsyncCompletedEventArgs<UploadContextEndOrAbortAck>> EndUploadContextCompleted;
    /// <summary>
    /// Same flow as AbortUploadContextAsync, against the service's end operation, raising
    /// EndUploadContextCompleted.
    /// </summary>
    public void EndUploadContextAsync(Guid securityToken, byte[] symetricKey, UploadContextEndOrAbortRequest endUploadContextRequest, object userState)
    {
      UploadContextServiceClient client = CreateClient();
      SecurityEncodingFull securityEncoding = new SecurityEncodingFull(null, symetricKey);

      client.EndUploadContextCompleted += delegate(object sender, EndUploadContextCompletedEventArgs e)
      {
        if (EndUploadContextCompleted != null)
        {
          if (e.Error == null)
          {
            UploadFileAsyncCompletedEventArgs<UploadContextEndOrAbortAck> postResult;
            // As in abort, a null result is reported as an expired session.
            if (e.Result != null)
            {
              UploadContextEndOrAbortAck uploadContextEndOrAbortAck = new UploadContextEndOrAbortAck();
              uploadContextEndOrAbortAck.CreateFromSerializedStringForm(securityEncoding.Decode(e.Result, false));
              if (uploadContextEndOrAbortAck.ErrorCode == MediaServerUploadServiceCoreErrors.ErrorCodes.ERR_NONE)
              {
                postResult = new UploadFileAsyncCompletedEventArgs<UploadContextEndOrAbortAck>(uploadContextEndOrAbortAck, e.Cancelled, e.UserState);
              }
              else
              {
                var serviceException = new UploadServiceException(uploadContextEndOrAbortAck.ErrorCode, uploadContextEndOrAbortAck.ErrorMsg);
                postResult = new UploadFileAsyncCompletedEventArgs<UploadContextEndOrAbortAck>(serviceException, e.Cancelled, e.UserState);
              }
            }
            else
            {
              var serviceException = new UploadServiceException(MediaServerUploadServiceCoreErrors.ErrorCodes.ERR_CONTEXTSESSION_EXPIRED, "Upload context session has expired");
              postResult = new UploadFileAsyncCompletedEventArgs<UploadContextEndOrAbortAck>(serviceException, e.Cancelled, e.UserState);
            }

            EndUploadContextCompleted(this, postResult);
          }
          else
          {
            UploadFileAsyncCompletedEventArgs<UploadContextEndOrAbortAck> exceptionResult = new UploadFileAsyncCompletedEventArgs<UploadContextEndOrAbortAck>(e.Error, e.Cancelled, e.UserState);
            EndUploadContextCompleted(this, exceptionResult);
          }
        }
      };
      string encodedReq = securityEncoding.Encode(endUploadContextRequest.GetSerializedStringForm(), false);
      client.EndUploadContextAsync(securityToken, encodedReq, userState);
    }
    #endregion

    #region Private methods
    private static UploadContextServiceClient CreateClient()
    {
      // The endpoint is a plain HTTP URL built from the host address, the service host name and
      // the service name, read anew at each call.
      string address = "http://" + Hostaddress + "/" + g_hostname + "/" + g_serviceName;
      EndpointAddress endpointAddress = new EndpointAddress(address);

      const int largeBytes = int.MaxValue;

      var binding = new BasicHttpBinding();
      // Buffer and message limits are raised to int.MaxValue so large replies are not rejected by
      // the binding's default size limits.
      binding.MaxBufferSize = largeBytes;
      binding.MaxReceivedMessageSize = largeBytes;
      // Sending and receiving may each take up to five minutes.
      binding.SendTimeout = new TimeSpan(0,5,0);
      binding.ReceiveTimeout = new TimeSpan(0, 5, 0);

      return new UploadContextServiceClient(binding, endpointAddress);
    }
    #endregion

  }
}
