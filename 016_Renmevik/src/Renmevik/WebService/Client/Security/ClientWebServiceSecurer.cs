/*
 * Holds the per-login security state for web service messages: one AES/RSA encoder and the session
 * token issued by the server. While the token is Guid.Empty, requests are sent unencrypted. Once
 * it is set, requests are encrypted and carry the token header, and replies are decrypted only
 * when they carry the same token back. A static helper also tags each outgoing request with a
 * fixed client OS header.
 */
namespace Renmevik.WebService.Client.Security {
    internal static class ClientOSBehavior {
        private const string CLIENT_OS = "MonoDroid";
        private const string TOKEN_HEADER_NAME = "ClientOSFact";
        private const string SERVICE_NAMESPACE = "http://renmevik.tv/2010";
        public static void AddClientOSHeader(ref System.ServiceModel.Channels.Message message) {
            System.ServiceModel.Channels.MessageHeader header = System.ServiceModel.Channels.MessageHeader.CreateHeader(TOKEN_HEADER_NAME, SERVICE_NAMESPACE, CLIENT_OS);
            message.Headers.Add(header);
        }
    }
    internal class ClientWebServiceSecurer {
        private const string TOKEN_HEADER_NAME = "SecurityFact";
        private const string SERVICE_NAMESPACE = "http://renmevik.tv/2010";
        private SecurityEncodingFull m_cryptor;
        private System.Guid m_currentToken;
        public ClientWebServiceSecurer() {
            m_currentToken = System.Guid.Empty;
            m_cryptor = new SecurityEncodingFull();
        }
        public void InitializeLoginSession() {
            m_cryptor = new SecurityEncodingFull();
            m_currentToken = System.Guid.Empty;
        }
        public System.Guid SecurityToken {
            get {
                return m_currentToken;
            }
            set {
                // Guid.Empty counts as unset, so a token can be assigned once, and replacing it
                // needs InitializeLoginSession or a new instance.
                if (m_currentToken != System.Guid.Empty) {
                    throw new System.InvalidOperationException("Modifying an already existing token is forbidden: create a new instance instead");
                }
                m_currentToken = value;
            }
        }
        public string SymetricKey {
            get {
                return m_cryptor.SymetricKey;
            }
        }
        public bool IsSecure {
            get {
                return m_currentToken != System.Guid.Empty;
            }
        }
        public string BuildCryptedCredentials(string account, string password) {
            return m_cryptor.BuildCryptedCredentials(account, password);
        }
        public string Encode(string data, bool alsoCompress) {
            return m_cryptor.Encode(data, alsoCompress);
        }
        public string Decode(string data, bool alsoDecompress) {
            return m_cryptor.Decode(data, alsoDecompress);
        }
        public void AddSecurityHeader(ref System.ServiceModel.Channels.Message message) {
            if (m_currentToken == System.Guid.Empty) {
                return;
            }
            // Format N writes the token as 32 hex digits with no hyphens or braces.
            System.ServiceModel.Channels.MessageHeader header = System.ServiceModel.Channels.MessageHeader.CreateHeader(TOKEN_HEADER_NAME, SERVICE_NAMESPACE, m_currentToken.ToString("N"));
            message.Headers.Add(header);
        }
        public bool ReadSecurityHeader(ref System.ServiceModel.Channels.Message message) {
            int headerIndex = message.Headers.FindHeader(TOKEN_HEADER_NAME, SERVICE_NAMESPACE);
            if (headerIndex == -1) {
                return false;
            }
            string headerValue = message.Headers.GetHeader<string>(headerIndex);
            if (string.IsNullOrEmpty(headerValue)) {
                return false;
            }
            System.Guid token = System.Guid.Empty;
            if (!System.Guid.TryParse(headerValue, out token)) {
                return false;
            }
            // Guid.TryParse accepts the N form that AddSecurityHeader writes. The reply counts as
            // secured only when its token equals the current one; otherwise the caller leaves the
            // body undecrypted.
            return token == m_currentToken;
        }
        public string EncryptMessage(string reply, bool compress) {
            if (m_cryptor != null) {
                return m_cryptor.Encode(reply, compress);
            }
            return reply;
        }
        public string DecryptMessage(string reply, bool decompress) {
            if (m_cryptor != null) {
                return m_cryptor.Decode(reply, decompress);
            }
            return reply;
        }
    }
}
