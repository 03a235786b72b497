/*
 * Wraps a generated service client so the four file-upload calls run asynchronously and their
 * results come back as typed events. Each call builds a fresh client for the static Hostaddress,
 * which must be set first. It then creates a SecurityEncodingFull from the caller's symmetric key,
 * attaches a completion handler, encodes the serialized request and starts the call. On completion
 * the handler aborts that client and decodes the reply with the same encoding into the matching
 * ack. An error code or a null reply is turned into UploadServiceException before the event is
 * raised. Starts and event raises both take m_mutex, so they never overlap one another.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Renmevik.BackgroundTransferService.NetCore.Android;
using Renmevik.MediaServerUploadService.Core;
using Renmevik.WebService.Client.Security;

public class UploadFileServiceClientAdapter
{
    /// <summary>
    /// Shared by every instance. It is null until set, and CreateClient refuses to build a client
    /// while it is null or empty.
    /// </summary>
    private static string g_hostaddress = null;
    /// <summary>
    /// This segment and g_serviceName are appended as path segments after the host address when
    /// CreateClient forms the endpoint.
    /// </summary>
    private static string g_hostname = "DFUploadService";
    private static string g_serviceName = "UploadFileService";

    /// <summary>
    /// Gets or sets the host address. This must be set before using the upload service.
    /// This shoudl be in the form: machinename:port
    /// </summary>
    /// <value>The host address.</value>
    public static string Hostaddress
    {
        get { return g_hostaddress; }
        set { g_hostaddress = value; }
    }

    /// <summary>
    /// Only allocates the key map; instances hold no client, because each call creates and discards
    /// its own.
    /// </summary>
    public UploadFileServiceClientAdapter()
    {
        m_symetricKeys = new Dictionary<Guid, byte[]>();
    }

   

    #region AsyncCall

    /// <summary>
    /// Raised from the completion handler while m_mutex is held. With no subscriber, the reply is
    /// not decoded and is simply dropped.
    /// </summary>
    public event EventHandler<UploadFileAsyncCompletedEventArgs<FileUploadAck>> StartFileUploadCompleted;

    public event EventHandler<UploadFileAsyncCompletedEventArgs<UploadFileDataPacketAck>>
        UploadFileDataPacketCompleted;

    public event EventHandler<UploadFileAsyncCompletedEventArgs<FileUploadEndOrAbortAck>> EndFileUploadCompleted;
    public event EventHandler<UploadFileAsyncCompletedEventArgs<FileUploadEndOrAbortAck>> AbortFileUploadCompleted;

    /// <summary>
    /// Starts a file upload under the given security token. The result arrives through
    /// StartFileUploadCompleted, not as a return value. If Hostaddress is unset,
    /// UploadServiceException is thrown at once, before any handler is attached or key stored.
    /// </summary>
    public void StartFileUploadAsync(Guid uploadSecurityToken, byte[] symetricKey,
        FileUploadRequest fileUploadRequest)
    {
        lock (m_mutex)
        {
            UploadFileServiceClient client = CreateClient();

            SecurityEncodingFull securityEncoding = new SecurityEncodingFull(null, symetricKey);

            // The handler is attached before the call starts, and it captures client and
            // securityEncoding. The reply is therefore decoded with the same key that encoded the
            // request.
            client.StartFileUploadCompleted += (sender, e) =>
            {
                ((ICommunicationObject)client).Abort();
                // The client is aborted first, outside the lock, since it was made for this one
                // call. The lock keeps this parse and event raise from overlapping other
                // completions or a new start.
                lock (m_mutex)
                {
                    if (StartFileUploadCompleted != null)
                    {
                        UploadFileAsyncCompletedEventArgs<FileUploadAck> completedArgs;

                        // There are three outcomes. A fault in e.Error is passed through as it is.
                        // A null result is reported as an expired context. Otherwise the decoded
                        // ack decides between success and an UploadServiceException built from its
                        // code and message.
                        if (e.Error == null)
                        {
                            if (e.Result != null)
                            {
                                FileUploadAck ack = new FileUploadAck();
                                ack.CreateFromSerializedStringForm(securityEncoding.Decode(e.Result, false));

                                // Only ERR_NOTHING counts as success. Any other code is delivered
                                // as an UploadServiceException carrying that code and message, and
                                // the ack itself is not passed on.
                                if (ack.ErrorCode == MediaServerUploadServiceCoreErrors.ErrorCodes.ERR_NOTHING)
                                {
                                    completedArgs = new UploadFileAsyncCompletedEventArgs<FileUploadAck>(ack, e.Cancelled,
                                        e.UserState);
                                }
                                else
                                {
                                    UploadServiceException ex = new UploadServiceException(ack.ErrorCode,
                                        ack.ErrorMsg);
                                    completedArgs = new UploadFileAsyncCompletedEventArgs<FileUploadAck>(ex,
                                        e.Cancelled, e.UserState);
                                }
                            }
                            else
                            {
                                //this means that the context has expired server side
                                UploadServiceException ex = new UploadServiceException(
                                    MediaServerUploadServiceCoreErrors.ErrorCodes.ERR_CONTEXTSESSION_EXPIRED,
                                    "Upload context session has expired");
                                completedArgs = new UploadFileAsyncCompletedEventArgs<FileUploadAck>(ex, e.Cancelled,
                                    e.UserState);
                            }
                            StartFileUploadCompleted(this, completedArgs);
                        }
                        else
                        {
                            completedArgs = new UploadFileAsyncCompletedEventArgs<FileUploadAck>(e.Error, e.Cancelled,
                                e.UserState);
                            StartFileUploadCompleted(this, completedArgs);
                        }

                    }
                }
            };

            // A fresh Guid keys the symmetric key in m_symetricKeys and is passed as the call's
            // final argument. Because the Guid is new each time, Add never meets a duplicate key.
            Guid guid = Guid.NewGuid();
            m_symetricKeys.Add(guid, symetricKey);

            // The request is serialized and then encoded with the symmetric key. The token is sent
            // as its own argument, outside the encoded text.
            string encodedRequest = securityEncoding.Encode(fileUploadRequest.GetSerializedStringForm(), false);
            client.StartFileUploadAsync(uploadSecurityToken, encodedRequest, guid);
        }
    }

    /// <summary>
    /// Sends one packet of raw bytes for the file descriptor. Unlike the other calls, the data is
    /// not run through SecurityEncodingFull, though the reply is still decoded with the key.
    /// </summary>
    public void UploadFileDataPacketAsync(Guid fileUploadDescId, byte[] symetricKey, byte[] data,
        int packetNbr)
    {
        lock (m_mutex)
        {
            UploadFileServiceClient client = CreateClient();
            // Used here only to decode the reply in the handler below.
            SecurityEncodingFull securityEncoding = new SecurityEncodingFull(null, symetricKey);

            client.UploadFileDataPacketCompleted += (sender, e) =>
            {
                ((ICommunicationObject)client).Abort();
                lock (m_mutex)
                {
                    if (UploadFileDataPacketCompleted != null)
                    {
                        UploadFileAsyncCompletedEventArgs<UploadFileDataPacketAck> completedArgs;
                        if (e.Error == null)
                        {
                            if (e.Result != null)
                            {
                                UploadFileDataPacketAck ack = new UploadFileDataPacketAck();

                                ack.CreateFromSerializedStringForm(securityEncoding.Decode(e.Result, false));

                                if (ack.ErrorCode == MediaServerUploadServiceCoreErrors.ErrorCodes.ERR_NOTHING)
                                {
                                    completedArgs = new UploadFileAsyncCompletedEventArgs<UploadFileDataPacketAck>(
                                        ack, e.Cancelled, e.UserState);
                                }
                                else
                                {
                                    UploadServiceException ex = new UploadServiceException(ack.ErrorCode,
                                        ack.ErrorMsg);
                                    completedArgs = new UploadFileAsyncCompletedEventArgs<UploadFileDataPacketAck>(
                                       ex, e.Cancelled, e.UserState);
                                }
                            }
                            else
                            {
                                //this means that the context has expired server side
                                UploadServiceException ex = new UploadServiceException(
                                    MediaServerUploadServiceCoreErrors.ErrorCodes.ERR_CONTEXTSESSION_EXPIRED,
                                    "Upload context session has expired");
                                completedArgs = new UploadFileAsyncCompletedEventArgs<UploadFileDataPacketAck>(
                                    ex, e.Cancelled, e.UserState);
                            }
                            UploadFileDataPacketCompleted(this, completedArgs);
                        }
                        else
                        {
                            completedArgs = new UploadFileAsyncCompletedEventArgs<UploadFileDataPacketAck>(e.Error,
                                e.Cancelled, e.UserState);
                            UploadFileDataPacketCompleted(this, completedArgs);
                        }
                    }
                }
            };

            // packetNbr is passed twice: once as the packet number and once as the trailing
            // user-state argument. e.UserState, forwarded unchanged to subscribers, therefore
            // tells them which packet finished.
            client.UploadFileDataPacketAsync(fileUploadDescId, data, packetNbr, packetNbr);
        }
    }

    /// <summary>
    /// Finishes a file upload by sending the final size and optional hash, encoded with the key.
    /// The outcome arrives through EndFileUploadCompleted.
    /// </summary>
    public void EndFileUploadAsync(Guid fileUploadDescId, byte[] symetricKey,
        FileUploadEndOrAbortRequest uploadEndOrAbortRequest)
    {
        lock (m_mutex)
        {
            UploadFileServiceClient client = CreateClient();

            SecurityEncodingFull securityEncoding = new SecurityEncodingFull(null, symetricKey);

            client.EndFileUploadCompleted += (sender, e) =>
            {
                ((ICommunicationObject)client).Abort();
                lock (m_mutex)
                {
                    if (EndFileUploadCompleted != null)
                    {
                        UploadFileAsyncCompletedEventArgs<FileUploadEndOrAbortAck> completedArgs;
                        if (e.Error == null)
                        {
                            if (e.Result != null)
                            {
                                FileUploadEndOrAbortAck ack = new FileUploadEndOrAbortAck();

                                ack.CreateFromSerializedStringForm(securityEncoding.Decode(e.Result, false));

                                if (ack.ErrorCode == MediaServerUploadServiceCoreErrors.ErrorCodes.ERR_NOTHING)
                                {
                                    completedArgs =
                                        new UploadFileAsyncCompletedEventArgs<FileUploadEndOrAbortAck>(ack,
                                            e.Cancelled, e.UserState);
                                }
                                else
                                {
                                    UploadServiceException ex = new UploadServiceException(ack.ErrorCode,
                                        ack.ErrorMsg);
                                    completedArgs =
                                        new UploadFileAsyncCompletedEventArgs<FileUploadEndOrAbortAck>(ex, e.Cancelled,
                                            e.UserState);
                                }
                            }
                            else
                            {
                                //this means that the context has expired server side
                                UploadServiceException ex = new UploadServiceException(
                                    MediaServerUploadServiceCoreErrors.ErrorCodes.ERR_CONTEXTSESSION_EXPIRED,
                                    "Upload context session has expired");
                                completedArgs = new UploadFileAsyncCompletedEventArgs<FileUploadEndOrAbortAck>(ex,
                                    e.Cancelled, e.UserState);
                            }
                            EndFileUploadCompleted(this, completedArgs);
                        }
                        else
                        {
                            completedArgs = new UploadFileAsyncCompletedEventArgs<FileUploadEndOrAbortAck>(e.Error,
                                e.Cancelled, e.UserState);
                            EndFileUploadCompleted(this, completedArgs);
                        }
                    }
                }
            };

            string encodedRequest = securityEncoding.Encode(uploadEndOrAbortRequest.GetSerializedStringForm(),
                false);
            client.EndFileUploadAsync(fileUploadDescId, encodedRequest);
        }
    }

    /// <summary>
    /// Same flow and request type as EndFileUploadAsync, but it calls the abort operation and
    /// raises AbortFileUploadCompleted, so subscribers tell the two apart by event.
    /// </summary>
    public void AbortFileUploadAsync(Guid fileUploadDescId, byte[] symetricKey,
        FileUploadEndOrAbortRequest uploadEndOrAbortRequest)
    {
        lock (m_mutex)
        {
            UploadFileServiceClient client = CreateClient();

            SecurityEncodingFull securityEncoding = new SecurityEncodingFull(null, symetricKey);

            client.AbortFileUploadCompleted += (sender, e) =>
            {
                ((ICommunicationObject)client).Abort();
                lock (m_mutex)
                {
                    if (AbortFileUploadCompleted != null)
                    {
                        UploadFileAsyncCompletedEventArgs<FileUploadEndOrAbortAck> completedArgs;
                        if (e.Error == null)
                        {
                            if (e.Result != null)
                            {
                                FileUploadEndOrAbortAck ack = new FileUploadEndOrAbortAck();

                                ack.CreateFromSerializedStringForm(securityEncoding.Decode(e.Result, false));

                                if (ack.ErrorCode == MediaServerUploadServiceCoreErrors.ErrorCodes.ERR_NOTHING)
                                {
                                    completedArgs =
                                        new UploadFileAsyncCompletedEventArgs<FileUploadEndOrAbortAck>(ack,
                                            e.Cancelled, e.UserState);
                                }
                                else
                                {
                                    UploadServiceException ex = new UploadServiceException(ack.ErrorCode,
                                        ack.ErrorMsg);
                                    completedArgs =
                                        new UploadFileAsyncCompletedEventArgs<FileUploadEndOrAbortAck>(ex, e.Cancelled,
                                            e.UserState);
                                }
                            }
                            else
                            {
                                //this means that the context has expired server side
                                UploadServiceException ex = new UploadServiceException(
                                    MediaServerUploadServiceCoreErrors.ErrorCodes.ERR_CONTEXTSESSION_EXPIRED,
                                    "Upload context session has expired");
                                completedArgs = new UploadFileAsyncCompletedEventArgs<FileUploadEndOrAbortAck>(ex,
                                    e.Cancelled, e.UserState);
                            }
                            AbortFileUploadCompleted(this, completedArgs);
                        }
                        else
                        {
                            completedArgs = new UploadFileAsyncCompletedEventArgs<FileUploadEndOrAbortAck>(e.Error,
                                e.Cancelled, e.UserState);
                            AbortFileUploadCompleted(this, completedArgs);
                        }
                    }
                }
            };

            string encodedRequest = securityEncoding.Encode(uploadEndOrAbortRequest.GetSerializedStringForm(), false);
            client.AbortFileUploadAsync(fileUploadDescId, encodedRequest);
        }
    }

    #endregion

    #region Private Method

    /// <summary>
    /// Builds a new basic HTTP client for every call. The endpoint is the http scheme, then
    /// Hostaddress in machinename:port form, then DFUploadService and UploadFileService as two path
    /// segments separated by slashes.
    /// </summary>
    private static UploadFileServiceClient CreateClient()
    {
        // Checked on every call, so an unset address fails synchronously inside the public method
        // while m_mutex is held.
        if (string.IsNullOrEmpty(Hostaddress))
        {
            throw new UploadServiceException(
                MediaServerUploadServiceCoreErrors.ErrorCodes.ERR_INTERNAL_ERROR,
                "The host address of file upload service has not been properly initialized");
        }

        EndpointAddress endpoint = new EndpointAddress("http://" + Hostaddress + "/" + g_hostname +"/"+ g_serviceName);

        BasicHttpBinding httpBinding = new BasicHttpBinding();

        // Int32.MaxValue, 2,147,483,647 bytes, replaces the binding's much smaller default limits,
        // so large packets and replies are accepted. The buffer size and the received message size
        // get the same value.
        int maxMessageSize = Int32.MaxValue;

        httpBinding.MaxBufferSize = maxMessageSize;
        httpBinding.MaxReceivedMessageSize = maxMessageSize;
        // Sending and receiving may each take up to five minutes (0 h, 5 min, 0 s) before the call
        // times out.
        httpBinding.SendTimeout = new TimeSpan(0, 5, 0);
        httpBinding.ReceiveTimeout = new TimeSpan(0, 5, 0);

        UploadFileServiceClient client = new UploadFileServiceClient(httpBinding, endpoint);

        return client;
    }

    //this map stores the symetric key of an upload operation associated
    //with each asynchronous call since each async operation needs to complete
    //without depending on the main state of the object
    Dictionary<Guid, byte[]> m_symetricKeys;

    /// <summary>
    /// Guards the key map and serialises starts and event raises. Monitor locks are re-entrant, so
    /// a subscriber that starts the next call from inside an event handler on the same thread does
    /// not deadlock.
    /// </summary>
    private object m_mutex = new object();

    #endregion
   
}
