/*
 * Hooks into a WCF client endpoint to rewrite each outgoing request and incoming reply at the SOAP
 * level. ApplyClientBehavior registers the object as a message inspector. Before each send it adds
 * a client OS header and a compression header, and once a security token is set it also encrypts
 * the body and adds the token header. On receipt it decrypts the body when the reply's token
 * header matches, or otherwise decompresses it when the compression header is present. It then
 * rewrites a fault found in the body into an ExceptionDetail carrying the service error code,
 * delegating all cryptography to one ClientWebServiceSecurer shared by both directions.
 */
namespace Renmevik.WebService.Client.Security {
    public class ClientMessageSecurityBehavior : System.ServiceModel.Dispatcher.IClientMessageInspector, System.ServiceModel.Description.IEndpointBehavior {
        private const string SERVICE_NAMESPACE = "http://www.renmevik.com/2007/12/MobileDeviceService";
        private const string COMPRESS_HEADER_NAME = "DartComp";
        private const string TOKEN_NAMESPACE = "http://renmevik.tv/2010";
        private const string ENVELOPE_NAMESPACE = "http://www.w3.org/2003/05/soap-envelope";
        private ClientWebServiceSecurer m_securer;
        public ClientMessageSecurityBehavior() {
            m_securer = new ClientWebServiceSecurer();
        }
        /// <summary>
        /// Replaces the AES key and clears the token, so after this call requests go out
        /// unencrypted until SetSecurityToken is called again.
        /// </summary>
        public void InitializeLoginSession() {
            m_securer.InitializeLoginSession();
        }
        /// <summary>
        /// An empty account or password is rejected here, before the securer pads and encrypts
        /// them.
        /// </summary>
        public string BuildCryptedCredentials(string account, string password) {
            if (string.IsNullOrEmpty(account)) {
                throw new System.ArgumentException("Account parameter is null or empty");
            }
            if (string.IsNullOrEmpty(password)) {
                throw new System.ArgumentException("Password parameter is null or empty");
            }
            return m_securer.BuildCryptedCredentials(account, password);
        }
        public string Encode(string data, bool alsoCompress) {
            return m_securer.Encode(data, alsoCompress);
        }
        public string Decode(string data, bool alsoDecompress) {
            return m_securer.Decode(data, alsoDecompress);
        }
        /// <summary>
        /// The current AES session key, RSA-encrypted and base64-encoded.
        /// </summary>
        public string SymetricKey {
            get {
                return m_securer.SymetricKey;
            }
        }
        /// <summary>
        /// Can be set only once per login session, because the securer throws if a token is already
        /// set. InitializeLoginSession has to come first to change it.
        /// </summary>
        public void SetSecurityToken(System.Guid securityToken) {
            m_securer.SecurityToken = securityToken;
        }
        public void AfterReceiveReply(ref System.ServiceModel.Channels.Message reply, object correlationState) {
            // IsFault is read on the envelope as received. A fault carried inside an encrypted or
            // compressed body only appears after the transform, where RemapReceivedFault handles
            // it.
            if (reply.IsFault) {
                return;
            }
            // Compression is taken from the reply's own header; when the token matches,
            // decompression happens inside decryption.
            bool isCompressed = HasCompressHeader(ref reply);
            if (m_securer.ReadSecurityHeader(ref reply)) {
                ProcessMessageBody(ref reply, x => m_securer.DecryptMessage(x, isCompressed), true);
                return;
            }
            // A reply without a matching token header is treated as unencrypted and is
            // decompressed only when flagged.
            ProcessMessageBody(ref reply, x => isCompressed ? Decompress(x) : x, true);
        }
        public object BeforeSendRequest(ref System.ServiceModel.Channels.Message request, System.ServiceModel.IClientChannel channel) {
            // Both headers are added before the body is rewritten, so they are serialized into the
            // rebuilt message and kept.
            ClientOSBehavior.AddClientOSHeader(ref request);
            AddCompressHeader(ref request);
            if (m_securer.IsSecure) {
                // Request bodies are encrypted without compression, and the token header is then
                // added to the rebuilt message.
                ProcessMessageBody(ref request, x => m_securer.EncryptMessage(x, false), false);
                m_securer.AddSecurityHeader(ref request);
            }
            return null;
        }
        public void AddBindingParameters(System.ServiceModel.Description.ServiceEndpoint endpoint, System.ServiceModel.Channels.BindingParameterCollection bindingParameters) {
        }
        public void ApplyClientBehavior(System.ServiceModel.Description.ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.ClientRuntime clientRuntime) {
            // Only the client-side hook does anything; the other IEndpointBehavior members are
            // empty.
            clientRuntime.ClientMessageInspectors.Add(this);
        }
        public void ApplyDispatchBehavior(System.ServiceModel.Description.ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.EndpointDispatcher endpointDispatcher) {
        }
        public void Validate(System.ServiceModel.Description.ServiceEndpoint endpoint) {
        }
        /// <summary>
        /// Rebuilds a message with a transformed Body. The message is serialized into a memory
        /// buffer and loaded into an XmlDocument, and the Body's inner XML is replaced by
        /// transformBody's output. The document is then written back and read as a new Message with
        /// the original version. A WCF message can be read only once, so the caller's reference is
        /// replaced through the ref parameter.
        /// </summary>
        private static void ProcessMessageBody(ref System.ServiceModel.Channels.Message message, System.Func<string, string> transformBody, bool remapError) {
            System.IO.MemoryStream buffer = new System.IO.MemoryStream();
            System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(buffer);
            message.WriteMessage(writer);
            writer.Flush();
            buffer.Position = 0L;
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.Load(buffer);
            System.Xml.XmlNamespaceManager namespaces = new System.Xml.XmlNamespaceManager(document.NameTable);
            namespaces.AddNamespace("s", ENVELOPE_NAMESPACE);
            namespaces.AddNamespace("ns", SERVICE_NAMESPACE);
            System.Xml.XmlNode body = document.SelectSingleNode("//s:Body", namespaces);
            if (body == null) {
                return;
            }
            body.InnerXml = transformBody(body.InnerXml);
            if (remapError) {
                RemapReceivedFault(document);
            }
            // The same buffer is reused: truncated, refilled with the edited document, and rewound
            // for the reader.
            buffer.SetLength(0L);
            writer = System.Xml.XmlWriter.Create(buffer);
            document.WriteTo(writer);
            writer.Flush();
            buffer.Position = 0L;
            System.Xml.XmlReader reader = System.Xml.XmlReader.Create(buffer);
            // int.MaxValue is the maximum header size the new message will buffer, so headers of
            // any size are accepted.
            message = System.ServiceModel.Channels.Message.CreateMessage(reader, int.MaxValue, message.Version);
        }
        /// <summary>
        /// Undoes base64, then gzip, and returns UTF-8 text. Only the written length of the output
        /// is decoded, because GetBuffer can return unused trailing bytes.
        /// </summary>
        private static string Decompress(string compressedText) {
            using (System.IO.MemoryStream input = new System.IO.MemoryStream(System.Convert.FromBase64String(compressedText))) {
                System.IO.MemoryStream output = new System.IO.MemoryStream();
                using (System.IO.Compression.GZipStream zip = new System.IO.Compression.GZipStream(input, System.IO.Compression.CompressionMode.Decompress, true)) {
                    zip.CopyTo(output);
                }
                return System.Text.Encoding.UTF8.GetString(output.GetBuffer(), 0, (int)output.Length);
            }
        }
        private static void AddCompressHeader(ref System.ServiceModel.Channels.Message message) {
            // The header value is 0, and replies are checked only for the header's presence.
            System.ServiceModel.Channels.MessageHeader header = System.ServiceModel.Channels.MessageHeader.CreateHeader(COMPRESS_HEADER_NAME, TOKEN_NAMESPACE, 0);
            message.Headers.Add(header);
        }
        private static bool HasCompressHeader(ref System.ServiceModel.Channels.Message message) {
            return message.Headers.FindHeader(COMPRESS_HEADER_NAME, TOKEN_NAMESPACE) != -1;
        }
        /// <summary>
        /// Rewrites a SOAP fault so the client sees the service error code. The code is read from
        /// MobileWebServiceFault/ErrorCode and becomes both the reason text and the Message of a
        /// generated ExceptionDetail of type System.ApplicationException. Example: ErrorCode 42
        /// gives reason text 42 and Message 42.
        /// </summary>
        private static void RemapReceivedFault(System.Xml.XmlDocument doc) {
            System.Xml.XmlNamespaceManager namespaces = new System.Xml.XmlNamespaceManager(doc.NameTable);
            namespaces.AddNamespace("s", ENVELOPE_NAMESPACE);
            namespaces.AddNamespace("ns", SERVICE_NAMESPACE);
            System.Xml.XmlNode detailNode = doc.SelectSingleNode("//s:Body/s:Fault/s:Detail", namespaces);
            // This initial value is kept when no ErrorCode node exists. A node whose text doesn't
            // parse yields 0, because TryParse writes 0 on failure.
            int errorCode = 12345678;
            namespaces.AddNamespace("u", "http://schemas.datacontract.org/2004/07/MobileDeviceService");
            System.Xml.XmlNode errorCodeNode = doc.SelectSingleNode("//s:Body/s:Fault/s:Detail/u:MobileWebServiceFault/u:ErrorCode", namespaces);
            if (errorCodeNode != null) {
                int.TryParse(errorCodeNode.InnerText, out errorCode);
            }
            System.Xml.XmlNode faultStringNode = doc.SelectSingleNode("//s:Body/s:Fault/s:Reason/s:Text", namespaces);
            if (faultStringNode != null) {
                faultStringNode.InnerXml = errorCode.ToString();
            }
            if (detailNode != null) {
                detailNode.InnerXml = string.Format("<ExceptionDetail xmlns=\"http://schemas.datacontract.org/2004/07/System.ServiceModel\" xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\"><HelpLink i:nil=\"true\"/><InnerException i:nil=\"true\"/><Message>{0}</Message><StackTrace i:nil=\"true\"/><Type>System.ApplicationException</Type></ExceptionDetail>", errorCode);
            }
        }
    }
}
