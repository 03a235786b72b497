/*
 * Encrypts strings with an AES session key and shares that key by encrypting it under an RSA
 * public key. Encode and Decode convert between UTF-8 text and base64 ciphertext, with optional
 * gzip before encryption and after decryption, so both sides must use matching compression flags.
 * BuildCryptedCredentials wraps account and password in a small XML document with random hex
 * padding and runs it through Encode. The parameterless constructor generates a fresh AES key and
 * loads PublicRSAKey.
 */
namespace Renmevik.WebService.Client.Security {
    public class SecurityEncodingFull {
        private const int BLOCK_SIZE = 128;
        private const int SYMETRIC_KEY_SIZE = 192;
        private const int RSA_MAX_INPUT_BYTE_LENGTH = 117;
        private const string PUBLIC_RSA_KEY = "<RSAKeyValue><Modulus>sGYwdlY49V95XflsyP0YatgXHKdXi9rncw18RfYic7o7xXLJn9Yr51thIJJHghF74rGbciNjFTx09k1Z5A+bZI5lN44DEphmmNddhJrx4gpx/JpV5f/3Yl7bAtl6Q9cpcYYMCtYA5vxWQUkLaXMoOctDJjH1iKVeXuiDB3XssD7bSKkoDfqDapq82bdFJSa0lZbiPOhW95/cSl2AlPOVoduFpwye2YZIvgFE/vyiY6BkkLT/6+fRdsm/zDqPtChtqHaRyM+XNs+UmhZVycslBWwITU8YQd8BpE+vAoof1RAblPPRBlpq9qdWG75TMFQiUOH5lfF9mZEG8Ec9+UBM2Q==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
        private static readonly byte[] IV = new byte[] { 132, 16, 24, 108, 19, 12, 214, 190, 132, 16, 24, 108, 19, 12, 214, 190 };
        /// <summary>
        /// The server's public key the login encryption uses: the setting EASYNOTE_RSA_PUBLIC_KEY (RSA key XML) when given.
        /// </summary>
        public static string PublicRSAKey = System.Environment.GetEnvironmentVariable("EASYNOTE_RSA_PUBLIC_KEY") ?? PUBLIC_RSA_KEY;
        private System.Text.UTF8Encoding m_stringEncoder;
        private System.Security.Cryptography.Aes m_symetricCryptor;
        private System.Security.Cryptography.RSACryptoServiceProvider m_asymetricCryptor;
        public SecurityEncodingFull() {
            InitializeSymetricCryptor(null);
            InitializeRSAEncryptorWithKey(PublicRSAKey);
        }
        public SecurityEncodingFull(string publicRSAKey, byte[] symetricKey) {
            InitializeSymetricCryptor(symetricKey);
            InitializeRSAEncryptorWithKey(publicRSAKey);
        }
        /// <summary>
        /// Recomputed on each read. The false argument selects PKCS#1 v1.5 padding, which is
        /// random, so the text differs between reads even though it wraps the same 24-byte key.
        /// </summary>
        public string SymetricKey {
            get {
                byte[] encryptedKey = EncryptDataAsymetric(m_symetricCryptor.Key);
                return System.Convert.ToBase64String(encryptedKey, System.Base64FormattingOptions.None);
            }
        }
        /// <summary>
        /// paddingSize is half of what 65 characters leave after the escaped account and password,
        /// using integer division toward zero. Example: 10 + 8 characters give (65 - 18) / 2 = 23,
        /// split into a 10-byte prefix and 13-byte suffix, written as 20 and 26 hex characters.
        /// Totals of 64 to 66 give 0, which is raised to 2 and split 1 and 1. A total of 67 or more
        /// gives a negative size and throws.
        /// </summary>
        public string BuildCryptedCredentials(string account, string password) {
            // Lengths are measured after XML escaping, so a character such as & counts as five.
            string escapedAccount = System.Security.SecurityElement.Escape(account);
            string escapedPassword = System.Security.SecurityElement.Escape(password);
            int paddingSize = (65 - escapedAccount.Length - escapedPassword.Length) / 2;
            if (paddingSize < 0) {
                throw new System.ArgumentOutOfRangeException("length of account + password is too long");
            }
            if (paddingSize == 0) {
                paddingSize = 2;
            }
            int prefixSize = 10;
            if (prefixSize > paddingSize) {
                prefixSize = paddingSize / 2;
            }
            using (System.Security.Cryptography.RandomNumberGenerator random = System.Security.Cryptography.RandomNumberGenerator.Create()) {
                string prefix = CreateRandom(random, prefixSize);
                string suffix = CreateRandom(random, paddingSize - prefixSize);
                string credentials = string.Format("<m><r>{0}</r><a>{1}</a><p>{2}</p><s>{3}</s></m>", prefix, escapedAccount, escapedPassword, suffix);
                // The credentials are encrypted with the AES key, not with RSA, and are never
                // compressed.
                return Encode(credentials, false);
            }
        }
        public string Encode(string data, bool alsoCompress) {
            byte[] rawData = m_stringEncoder.GetBytes(data);
            byte[] input = rawData;
            int inputLength = rawData.Length;
            if (alsoCompress) {
                System.IO.MemoryStream compressed = new System.IO.MemoryStream();
                // leaveOpen keeps the MemoryStream usable after the GZipStream is disposed.
                // Disposing writes the gzip trailer, and only then is the compressed data
                // complete.
                using (System.IO.Compression.GZipStream zip = new System.IO.Compression.GZipStream(compressed, System.IO.Compression.CompressionMode.Compress, true)) {
                    zip.Write(rawData, 0, rawData.Length);
                }
                // GetBuffer can be longer than the data, so inputLength limits what gets
                // encrypted.
                input = compressed.GetBuffer();
                inputLength = (int)compressed.Length;
            }
            System.Security.Cryptography.ICryptoTransform encryptor = m_symetricCryptor.CreateEncryptor();
            System.IO.MemoryStream output = new System.IO.MemoryStream();
            System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(output, encryptor, System.Security.Cryptography.CryptoStreamMode.Write);
            cryptoStream.Write(input, 0, inputLength);
            // Writes the final PKCS7-padded block; without this call the last partial block would
            // be missing from output.
            cryptoStream.FlushFinalBlock();
            string result = System.Convert.ToBase64String(output.GetBuffer(), 0, (int)output.Length, System.Base64FormattingOptions.None);
            output.Close();
            cryptoStream.Close();
            return result;
        }
        public string Decode(string data, bool decompress) {
            byte[] encrypted = System.Convert.FromBase64String(data);
            System.Security.Cryptography.ICryptoTransform decryptor = m_symetricCryptor.CreateDecryptor();
            System.IO.MemoryStream input = new System.IO.MemoryStream(encrypted, false);
            System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(input, decryptor, System.Security.Cryptography.CryptoStreamMode.Read);
            System.IO.MemoryStream decrypted = new System.IO.MemoryStream();
            // BLOCK_SIZE also serves as a 128-byte read buffer. Reading continues until Read
            // returns 0, by which point the padding has been removed.
            byte[] block = new byte[BLOCK_SIZE];
            int bytesRead;
            do {
                bytesRead = cryptoStream.Read(block, 0, BLOCK_SIZE);
                if (bytesRead != 0) {
                    decrypted.Write(block, 0, bytesRead);
                }
            } while (bytesRead != 0);
            if (!decompress) {
                return m_stringEncoder.GetString(decrypted.GetBuffer(), 0, (int)decrypted.Length);
            }
            // Rewound so gzip reads the decrypted bytes from the start.
            decrypted.Position = 0L;
            using (System.IO.MemoryStream decompressed = new System.IO.MemoryStream()) {
                using (System.IO.Compression.GZipStream zip = new System.IO.Compression.GZipStream(decrypted, System.IO.Compression.CompressionMode.Decompress, true)) {
                    zip.CopyTo(decompressed);
                }
                return m_stringEncoder.GetString(decompressed.GetBuffer(), 0, (int)decompressed.Length);
            }
        }
        private void InitializeSymetricCryptor(byte[] symetricKey) {
            m_stringEncoder = new System.Text.UTF8Encoding();
            m_symetricCryptor = System.Security.Cryptography.Aes.Create();
            // KeySize is set before any key is generated, so a generated key is 192 bits, or 24
            // bytes.
            m_symetricCryptor.BlockSize = BLOCK_SIZE;
            m_symetricCryptor.KeySize = SYMETRIC_KEY_SIZE;
            m_symetricCryptor.Mode = System.Security.Cryptography.CipherMode.CBC;
            m_symetricCryptor.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
            // Every instance uses the same IV from the static table.
            m_symetricCryptor.IV = IV;
            // Without a supplied key a random one is generated; with one, the supplied bytes
            // become the key.
            if (symetricKey == null) {
                m_symetricCryptor.GenerateKey();
                return;
            }
            m_symetricCryptor.Key = symetricKey;
        }
        private void InitializeRSAEncryptorWithKey(string keyInXml) {
            m_asymetricCryptor = new System.Security.Cryptography.RSACryptoServiceProvider();
            // With empty key text the provider keeps a key pair of its own, and SymetricKey is
            // then encrypted under that key.
            if (!string.IsNullOrEmpty(keyInXml)) {
                m_asymetricCryptor.FromXmlString(keyInXml);
            }
        }
        public byte[] EncryptDataAsymetric(byte[] data2Encrypt) {
            // Longer input is refused before RSA is called; a 24-byte AES key stays under the
            // limit.
            if (data2Encrypt.Length > RSA_MAX_INPUT_BYTE_LENGTH) {
                throw new System.Exception("Input array length is too long for RSA encoding (currently not implemented)");
            }
            return m_asymetricCryptor.Encrypt(data2Encrypt, false);
        }
        private static string CreateRandom(System.Security.Cryptography.RandomNumberGenerator random, int size) {
            // size random bytes become 2 × size lowercase hex characters; for example, 3 bytes
            // give 6 characters.
            byte[] bytes = new byte[size];
            random.GetBytes(bytes);
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            for (int i = 0; i < bytes.Length; i++) {
                builder.Append(bytes[i].ToString("x2"));
            }
            return builder.ToString();
        }
    }
}
