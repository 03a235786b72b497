/*
 * Holds a member's profile and login data and derives display values from it: a full name, a
 * quoted e-mail address, a culture picked from language and country, and an avatar initial and
 * background colour. The colour comes from a hash of the user name that depends only on the
 * string. That hash is split into three bytes, each squeezed into a mid range so the initial stays
 * readable on it. UserInfo reuses these static helpers. A second small class carries only what an
 * upload notification needs, with its own culture fallback.
 */
using System;
using System.Globalization;

namespace Renmevik.DCPSecurity.Base
{
    public class AccountInfo
    {
        public int AccountId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public DateTime Birthday { get; set; }
        public string Gender { get; set; }
        public string Language { get; set; }
        public string Organization { get; set; }
        public string Address { get; set; }
        public string Zip { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string Phone { get; set; }
        public string CellPhone { get; set; }
        public string ActivityField { get; set; }
        public string AvatarUrl { get; set; }
        public long DefaultAdminPoolId { get; set; }
        public bool? WantsNewsletter { get; set; }
        public int NotificationSettings { get; set; }
        public LicenseSportInfo LicenseSportInitiated { get; set; }
        public string WebSource { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public bool IsLockedOut { get; set; }
        public DateTime LastLoginDate { get; set; }
        public DateTime CreationDate { get; set; }

        public string DefaultAvatarBackgroundColor => GetDefaultAvatarBackgroundColor(UserName);

        public string AvatarInitial => GetAvatarInitial(UserName);

        public string DisplayName => UserName;

        public string FullName {
            get
            {
                // Trimming removes the joining space, so when both name parts are null or empty
                // the result is empty and the user name is used instead.
                string fullName = (FirstName + " " + LastName).Trim();
                if (!string.IsNullOrEmpty(fullName))
                    return fullName;
                return UserName;
            }
        }

        public string FullEmail
        {
            get {
                // Double quotes in the name become single quotes so they cannot close the quoted
                // display name early; e.g. FirstName Ann with no last name gives "Ann" <Email>,
                // and no name at all gives the bare address.
                string fullName = (FirstName + " " + LastName).Trim().Replace('\"', '\'');
                if (!string.IsNullOrEmpty(fullName))
                    return "\"" + fullName + "\" <" + Email + ">";
                return Email;
            }
        }

        /// <summary>
        /// Tries the specific culture first, e.g. Language fr and Country CH give fr-CH; if that
        /// name is rejected it tries the bare language, then the current culture.
        /// </summary>
        public CultureInfo Culture => 
            string.IsNullOrEmpty(Language)
                ? CultureInfo.CurrentCulture
                : TryCreateCultureInfo(string.Format("{0}-{1}", Language, Country))
                    ?? TryCreateCultureInfo(Language) ?? CultureInfo.CurrentCulture;

        /// <summary>
        /// Turns the constructor's exception for an unknown or malformed name into null so Culture
        /// can chain its fallbacks with ??.
        /// </summary>
        private static CultureInfo TryCreateCultureInfo(string lang)
        {
            try {
                return new CultureInfo(lang);
            }
            catch (Exception) {
                return null;
            }
        }

        public static string GetDefaultAvatarBackgroundColor(string userName)
        {
            // A null or empty name keeps hash 0, so every channel becomes 110 and the colour is
            // #6E6E6E.
            int hash = 0 ;
            if (!string.IsNullOrEmpty(userName)) {
                hash = GetDeterministicHashCode(userName);
            }

            // Bits 16 to 23, 8 to 15 and 0 to 7 give three values 0..255; masking before shifting
            // keeps them in that range even for a negative hash.
            int r = (hash & 0xFF0000) >> 16; 
            int g = (hash & 0x00FF00) >> 8; 
            int b = (hash & 0x0000FF);

            // Maps each byte linearly into 110..209 so the colour stays mid-toned: 0 gives 110 and
            // 255 gives 209.
            r = ConstraintColor(r, 110, 210);
            g = ConstraintColor(g, 110, 210);
            b = ConstraintColor(b, 110, 210);

            return String.Format("#{0:X2}{1:X2}{2:X2}", r, g, b);
        }

        public static string GetAvatarInitial(string userName) => 
            (userName.Length > 0) ? userName.Substring(0, 1) : string.Empty;

        public NotificationSettings GetNotificationSettings() => 
            new NotificationSettings(NotificationSettings);

        /// <summary>
        /// Accepts exactly the integers from Level1 through Level2 inclusive, as bounded by the two
        /// properties below.
        /// </summary>
        public static bool IsLoginSecurityLevelValid(int value) => 
            value >= (int)LowLoginSecurityLevel && value <= (int)HighLoginSecurityLevel;

        public static LoginSecurityLevelEnum LowLoginSecurityLevel => LoginSecurityLevelEnum.Level1;

        public static LoginSecurityLevelEnum HighLoginSecurityLevel => LoginSecurityLevelEnum.Level2;

        private static int GetDeterministicHashCode(string str)
        {
            // Two djb2-style accumulators, one fed the even-indexed characters and one the odd
            // ones, are combined at the end; the result depends only on the string, so a name gets
            // the same colour on every run.
            int hash1 = (5381 << 16) + 5381;
            int hash2 = hash1;

            for (int i = 0; i < str.Length; i += 2) {
                hash1 = ((hash1 << 5) + hash1) ^ str[i];
                // Stops before reading past the end when the string has odd length.
                if (i == str.Length - 1)
                    break;
                hash2 = ((hash2 << 5) + hash2) ^ str[i + 1];
            }

            return hash1 + (hash2 * 1566083941);
        }

        private static int ConstraintColor(int colorValue, int min, int max) {
            // Both bounds are clamped to 0..256 and a reversed pair collapses to max, so for
            // inputs 0..255 the result stays within the clamped range.
            int minC = System.Math.Min(System.Math.Max(0, min), 256);
            int maxC = System.Math.Max(0, System.Math.Min(max, 256));
            if (minC > maxC) {
                minC = maxC;
            }

            // Scales 0..256 down to the range width and adds the minimum; with min 110 and max
            // 210, 128 becomes (int)(128*100/256)+110 = 160.
            return (int)(colorValue * (double)(maxC - minC) / 256.0) + minC;
        }
    }

    public class AccountInfoForUploadNotification
    {
        public int AccountId { get; set; }
        public string Email { get; set; }
        public string Language { get; set; }

        /// <summary>
        /// A null or unknown Language makes the constructor throw, and the catch falls back to the
        /// current culture.
        /// </summary>
        public CultureInfo Culture {
            get {
                try {
                    return new CultureInfo(Language);
                }
                catch (Exception) {
                    return CultureInfo.CurrentCulture;
                }
            }
        }
    }
}
