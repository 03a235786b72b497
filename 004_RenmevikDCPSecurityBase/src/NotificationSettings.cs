using System;

namespace Renmevik.DCPSecurity.Base
{
    /// <summary>
    /// Class holding the notification settings
    /// </summary>
    public class NotificationSettings
    {
        // ***********************************************************************************************
        // *** NOTE ***
        // *** IF you change or reorder the NotificationOptionFlags enum, modify the code in constructor below in order to keep same default value !!!
        // ***********************************************************************************************

        /// <summary>
        /// Notification option settings
        /// </summary>
        [Flags]
        public enum NotificationOptionFlags : int
        {
            /// <summary>
            /// No option at all
            /// </summary>
            None = 0,

            /// <summary>
            /// Send e-mail notifications when new videos are added
            /// </summary>
            EmailVideoAddedEnabled = 1 << 0,
            /// <summary>
            /// Send e-mail notifications when videos are modified
            /// </summary>
            EmailVideoModifiedEnabled = 1 << 1,
            /// <summary>
            /// Send e-mail notifications when new annotations are added
            /// </summary>
            EmailVideoAnnotationEnabled = 1 << 2,
            /// <summary>
            /// Send e-mail notifications when videos are deleted
            /// </summary>
            EmailVideoDeletedEnabled = 1 << 3,

            /// <summary>
            /// All e-mail notifications for burst are enabled
            /// </summary>
            EmailBurstModeEnabled = 1 << 7,

            /// <summary>
            /// All e-mail notifications are enabled
            /// </summary>
            EmailEnabled = 1 << 8,

            /// <summary>
            /// Send mobile notifications when new videos are added
            /// </summary>
            MobileVideoAddedEnabled = 1 << 10,
            /// <summary>
            /// Send mobile notifications when videos are modified
            /// </summary>
            MobileVideoModifiedEnabled = 1 << 11,
            /// <summary>
            /// Send mobile notifications when new annotations are added
            /// </summary>
            MobileVideoAnnotationEnabled = 1 << 12,
            /// <summary>
            /// Send mobile notifications when videos are deleted
            /// </summary>
            MobileVideoDeletedEnabled = 1 << 13,

            /// <summary>
            /// All mobile notifications for burst are enabled
            /// </summary>
            MobileBurstModeEnabled = 1 << 17,

            /// <summary>
            /// All mobile notifications are enabled
            /// </summary>
            MobileEnabled = 1 << 18
        }
        /// <summary>
        /// Starts from None so that the int constructor, which overwrites it, and the default
        /// constructor, which ORs into it, both begin from a known value.
        /// </summary>
        private NotificationOptionFlags m_notificationOptions = NotificationOptionFlags.None;

        /// <summary>
        /// Constructor
        /// </summary>
        public NotificationSettings()
        {
            // set flags
            m_notificationOptions |= NotificationOptionFlags.EmailVideoAddedEnabled;
            // Defaults are everything except the modified and deleted e-mail bits and the
            // modified, annotation and deleted mobile bits: 1 + 4 + 128 + 256 + 1024 + 131072 +
            // 262144 = 394629. Values already stored as ints depend on these bit positions, so
            // enum members must not be moved.
            m_notificationOptions |= NotificationOptionFlags.EmailVideoAnnotationEnabled;
            m_notificationOptions |= NotificationOptionFlags.EmailBurstModeEnabled;
            m_notificationOptions |= NotificationOptionFlags.EmailEnabled;
            m_notificationOptions |= NotificationOptionFlags.MobileVideoAddedEnabled;
            m_notificationOptions |= NotificationOptionFlags.MobileBurstModeEnabled;
            m_notificationOptions |= NotificationOptionFlags.MobileEnabled;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="settings"></param>
        public NotificationSettings(Int32 settings)
        {
            // Casts with no check: bits no member names are kept and come back unchanged through
            // IntValue, and 0 gives None with both master switches off.
            m_notificationOptions = (NotificationOptionFlags)settings;
        }

        /// <summary>
        /// Set any missing flags that are required
        /// </summary>
        public void FixNotificationSettings()
        {
            // set flags
            m_notificationOptions |= NotificationOptionFlags.EmailEnabled;
            // Only the two master switches are forced on; the per-event bits keep whatever the
            // stored value held. For an input of 0 the result is 256 + 262144 = 262400.
            m_notificationOptions |= NotificationOptionFlags.MobileEnabled;
        }

        /// <summary>
        /// The integer value for the notification settings
        /// </summary>
        public int IntValue => (int)m_notificationOptions;

        /// <summary>
        /// True if notification of new video when sending from iOS client app is enabled
        /// </summary>
        public Boolean EmailVideoAddedEnabled
        {
            // Each getter tests one bit and each setter sets or clears only that bit, leaving all
            // others, including unnamed ones, untouched.
            get => (m_notificationOptions & NotificationOptionFlags.EmailVideoAddedEnabled) == NotificationOptionFlags.EmailVideoAddedEnabled;
            set
            {
                if (value)
                    m_notificationOptions |= NotificationOptionFlags.EmailVideoAddedEnabled;
                else
                    m_notificationOptions &= ~NotificationOptionFlags.EmailVideoAddedEnabled;
            }
        }

        /// <summary>
        /// True if notification of video modified is enabled
        /// </summary>
        public Boolean EmailVideoModifiedEnabled
        {
            get => (m_notificationOptions & NotificationOptionFlags.EmailVideoModifiedEnabled) == NotificationOptionFlags.EmailVideoModifiedEnabled;
            set
            {
                if (value)
                    m_notificationOptions |= NotificationOptionFlags.EmailVideoModifiedEnabled;
                else
                    m_notificationOptions &= ~NotificationOptionFlags.EmailVideoModifiedEnabled;
            }
        }

        /// <summary>
        /// True if notification of video annotation added is enabled
        /// </summary>
        public Boolean EmailVideoAnnotationEnabled
        {
            get => (m_notificationOptions & NotificationOptionFlags.EmailVideoAnnotationEnabled) == NotificationOptionFlags.EmailVideoAnnotationEnabled;
            set
            {
                if (value)
                    m_notificationOptions |= NotificationOptionFlags.EmailVideoAnnotationEnabled;
                else
                    m_notificationOptions &= ~NotificationOptionFlags.EmailVideoAnnotationEnabled;
            }
        }

        /// <summary>
        /// True if notification of video deleted is enabled
        /// </summary>
        public Boolean EmailVideoDeletedEnabled
        {
            get => (m_notificationOptions & NotificationOptionFlags.EmailVideoDeletedEnabled) == NotificationOptionFlags.EmailVideoDeletedEnabled;
            set
            {
                if (value)
                    m_notificationOptions |= NotificationOptionFlags.EmailVideoDeletedEnabled;
                else
                    m_notificationOptions &= ~NotificationOptionFlags.EmailVideoDeletedEnabled;
            }
        }

        /// <summary>
        /// True if notification of new video when sending a burst from iOS client app is enabled
        /// </summary>
        public Boolean EmailBurstModeEnabled
        {
            get => (m_notificationOptions & NotificationOptionFlags.EmailBurstModeEnabled) == NotificationOptionFlags.EmailBurstModeEnabled;
            set
            {
                if (value)
                    m_notificationOptions |= NotificationOptionFlags.EmailBurstModeEnabled;
                else
                    m_notificationOptions &= ~NotificationOptionFlags.EmailBurstModeEnabled;
            }
        }

        /// <summary>
        /// True if email notification is enabled
        /// </summary>
        public Boolean EmailEnabled
        {
            get => (m_notificationOptions & NotificationOptionFlags.EmailEnabled) == NotificationOptionFlags.EmailEnabled;
            set
            {
                if (value)
                    m_notificationOptions |= NotificationOptionFlags.EmailEnabled;
                else
                    m_notificationOptions &= ~NotificationOptionFlags.EmailEnabled;
            }
        }

        /// <summary>
        /// True if notification of new video is enabled
        /// </summary>
        public Boolean MobileVideoAddedEnabled
        {
            get => (m_notificationOptions & NotificationOptionFlags.MobileVideoAddedEnabled) == NotificationOptionFlags.MobileVideoAddedEnabled;
            set
            {
                if (value)
                    m_notificationOptions |= NotificationOptionFlags.MobileVideoAddedEnabled;
                else
                    m_notificationOptions &= ~NotificationOptionFlags.MobileVideoAddedEnabled;
            }
        }

        /// <summary>
        /// True if notification of video modified is enabled
        /// </summary>
        public Boolean MobileVideoModifiedEnabled
        {
            get => (m_notificationOptions & NotificationOptionFlags.MobileVideoModifiedEnabled) == NotificationOptionFlags.MobileVideoModifiedEnabled;
            set
            {
                if (value)
                    m_notificationOptions |= NotificationOptionFlags.MobileVideoModifiedEnabled;
                else
                    m_notificationOptions &= ~NotificationOptionFlags.MobileVideoModifiedEnabled;
            }
        }

        /// <summary>
        /// True if notification of new comments has been added to their views
        /// </summary>
        public Boolean MobileVideoAnnotationEnabled
        {
            get => (m_notificationOptions & NotificationOptionFlags.MobileVideoAnnotationEnabled) == NotificationOptionFlags.MobileVideoAnnotationEnabled;
            set
            {
                if (value)
                    m_notificationOptions |= NotificationOptionFlags.MobileVideoAnnotationEnabled;
                else
                    m_notificationOptions &= ~NotificationOptionFlags.MobileVideoAnnotationEnabled;
            }
        }

        /// <summary>
        /// True if notification of video deleted is enabled
        /// </summary>
        public Boolean MobileVideoDeletedEnabled
        {
            get => (m_notificationOptions & NotificationOptionFlags.MobileVideoDeletedEnabled) == NotificationOptionFlags.MobileVideoDeletedEnabled;
            set
            {
                if (value)
                    m_notificationOptions |= NotificationOptionFlags.MobileVideoDeletedEnabled;
                else
                    m_notificationOptions &= ~NotificationOptionFlags.MobileVideoDeletedEnabled;
            }
        }

        /// <summary>
        /// True if notification of new video is enabled when a burst is sent
        /// </summary>
        public Boolean MobileBurstModeEnabled
        {
            get => (m_notificationOptions & NotificationOptionFlags.MobileBurstModeEnabled) == NotificationOptionFlags.MobileBurstModeEnabled;
            set
            {
                if (value)
                    m_notificationOptions |= NotificationOptionFlags.MobileBurstModeEnabled;
                else
                    m_notificationOptions &= ~NotificationOptionFlags.MobileBurstModeEnabled;
            }
        }

        /// <summary>
        /// True if mobile notifications are enabled
        /// </summary>
        public Boolean MobileEnabled
        {
            get => (m_notificationOptions & NotificationOptionFlags.MobileEnabled) == NotificationOptionFlags.MobileEnabled;
            set
            {
                if (value)
                    m_notificationOptions |= NotificationOptionFlags.MobileEnabled;
                else
                    m_notificationOptions &= ~NotificationOptionFlags.MobileEnabled;
            }
        }
    }
}
