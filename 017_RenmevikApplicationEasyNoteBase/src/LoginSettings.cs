/*
 * Holds login and default-selection settings as a bindable, serializable object. Username and
 * Password exist only in encrypted form: their setters encrypt into EncryptedUsername and
 * EncryptedPassword, and their getters decrypt on every read. Because the plain properties are
 * XmlIgnore'd, XML serialization writes the encrypted ones instead. Most setters raise
 * PropertyChanged, and Validate stamps the latest version onto the settings.
 */
using System;
using System.Runtime.Serialization;

using Renmevik.Common;
using Renmevik.Component.ReporterLib;
using Renmevik.ViewModel;
using System.Xml.Serialization;

namespace Renmevik.Application.EasyNote.Base
{
    [Serializable]
    public class LoginSettings : BindableObject, IVersionableLoginSettings
    {
        /// <summary>
        /// Version string that Validate writes back, and the initial value of m_version.
        /// </summary>
        private const string LATEST_VERSION = "1.0";

        private string m_username = null;
        private string m_password = null;
        private string m_automaticLoginId = null;
        private string m_version = LATEST_VERSION;

        /// <summary>
        /// -1 is the starting value for both defaults, and SetDefaultValueForChannelAndCollection
        /// restores it.
        /// </summary>
        private long m_defaultChannel = -1L;
        private long m_defaultCollection = -1L;

        [XmlIgnore]
        public string Username
        {
            get
            {
                string decryptedUsername;

                // A null or empty stored value reads as an empty string, and so does a value that
                // fails to decrypt, instead of throwing.
                if (!string.IsNullOrEmpty(this.EncryptedUsername))
                {
                    try
                    {
                        decryptedUsername = Renmevik.Common.Encryptor.Decrypt(this.EncryptedUsername);
                    }
                    catch (Exception)
                    {
                        decryptedUsername = string.Empty;
                    }
                }
                else
                {
                    return string.Empty;
                }

                return decryptedUsername;

            }
            set
            {
                // Encrypt the string immediately on set
                if (!string.IsNullOrEmpty(value))
                {
                    // Null or empty input is stored as an empty string, not encrypted, so reading
                    // it back gives an empty string.
                    this.EncryptedUsername = Renmevik.Common.Encryptor.Encrypt(value);
                }
                else
                {
                    this.EncryptedUsername = string.Empty;
                }

                // Raise event
                RaisePropertyChanged("Username");
            }
        }


        /// <summary>
        /// The form that XML serialization stores. Setting it directly raises no change
        /// notification for Username.
        /// </summary>
        public string EncryptedUsername
        {
            get
            {
                return m_username;
            }
            set
            {
                m_username = value;
            }
        }

        [XmlIgnore]
        public string Password
        {
            get
            {
                string decryptedPassword;
                // Works like Username: empty storage or failed decryption both give an empty
                // string.
                if (!string.IsNullOrEmpty(this.EncryptedPassword))
                {
                    try
                    {
                        decryptedPassword = Renmevik.Common.Encryptor.Decrypt(this.EncryptedPassword);
                    }
                    catch (Exception)
                    {
                        decryptedPassword = string.Empty;
                    }
                }
                else
                {
                    return string.Empty;
                }

                return decryptedPassword;
            }
            set
            {
                // Encrypt the string immediately on set
                if (!string.IsNullOrEmpty(value))
                {
                    this.EncryptedPassword = Renmevik.Common.Encryptor.Encrypt(value);
                }
                else
                {
                    this.EncryptedPassword = string.Empty;
                }

                // Raise event
                RaisePropertyChanged("Password");
            }
        }

        /// <summary>
        /// Stored and serialized form of Password; its setter raises no change notification.
        /// </summary>
        public string EncryptedPassword
        {
            get
            {
                return m_password;
            }
            set
            {
                m_password = value;
            }
        }

        public string AutomaticLoginId
        {
            get
            {
                return m_automaticLoginId;
            }
            set
            {
                m_automaticLoginId = value;
                RaisePropertyChanged("AutomaticLoginId");
            }
        }

        public long DefaultChannel
        {
            get
            {
                return m_defaultChannel;
            }
            set
            {
                m_defaultChannel = value;
                RaisePropertyChanged("DefaultChannel");
            }
        }

        public long DefaultCollection
        {
            get
            {
                return m_defaultCollection;
            }
            set
            {
                m_defaultCollection = value;
                RaisePropertyChanged("DefaultCollection");
            }
        }

        [XmlIgnore]
        public string UniqueUserId
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public int AccountId
        {
            get { return m_accountId; }
            set
            {
                m_accountId = value;
                RaisePropertyChanged("AccountId");
            }
        }

        public long PersonalChannelId
        {
            get { return m_personalChannelId; }
            set
            {
                m_personalChannelId = value;
                RaisePropertyChanged("PersonalChannelId");
            }
        }

        /// <summary>
        /// Both start at 0, and each setter raises PropertyChanged.
        /// </summary>
        private int m_accountId;
        private long m_personalChannelId;
        
        [XmlIgnore]
        public IComponentLogger ComponentLogger
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Goes through the property setters, so both change notifications fire.
        /// </summary>
        public void SetDefaultValueForChannelAndCollection()
        {
            this.DefaultChannel = -1L;
            this.DefaultCollection = -1L;
        }

        public string Version
        {
            get
            {
                return m_version;
            }
            set
            {
                m_version = value;
                RaisePropertyChanged("Version");
            }
        }

        public void Validate()
        {
            // The System.Version constructor throws on a null or malformed string, so a bad stored
            // Version makes Validate throw before the version is reset.
            Version vSettings = new Version(Version);
            Version vLatest = new Version(LATEST_VERSION);

            Version = LATEST_VERSION;
        }
        #region ISerialization Impl
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
