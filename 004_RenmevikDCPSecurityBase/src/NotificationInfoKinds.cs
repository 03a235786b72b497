/*
 * Defines five notification payloads as data contracts in one shared namespace, each adding its
 * own members to those inherited from NotificationInfo. Every kind has the same shape. DumpInfo
 * renders a one-line text of its fields and adds the inherited link members and TestWarning only
 * for a full dump. WriteToSerializedString turns the object into data-contract XML and then
 * Base64, and CreateInfoFromSerializedString reverses both steps. A string made by one kind reads
 * back only as that kind, because the serializer checks the root element's contract name and
 * namespace.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;

namespace Renmevik.DCPSecurity.Base
{
    /// <summary>
    /// Name and Namespace fix the root element of the serialized XML; changing either makes strings
    /// written earlier unreadable by CreateInfoFromSerializedString.
    /// </summary>
    [DataContract(Namespace = "http://www.renmevik.com/2018/PlatformServices2018", Name = "LicenseBackOfficeCreatedInfo")]
    public class LicenseBackOfficeCreatedInfo : NotificationInfo
    {
        /// <summary>
        /// The data-contract deserializer does not run constructors, so an object read back gets
        /// NotificationLanguage from the stream, not from this parameter.
        /// </summary>
        public LicenseBackOfficeCreatedInfo(string notificationLanguage)
        {
            NotificationLanguage = notificationLanguage;
        }

        /// <summary>
        /// With no Name given, each member is written under its property name and, lacking an
        /// Order, alphabetically, so renaming a property changes the wire format.
        /// </summary>
        [DataMember]
        public string LicenseTypeName { get; set; }

        /// <summary>
        /// The serializer's DateTime form keeps the value's Kind, so a Local or Utc value read back
        /// keeps that Kind.
        /// </summary>
        [DataMember]
        public DateTime EndDate { get; set; }

        [DataMember]
        public bool IsDeviceBased { get; set; }

        [DataMember]
        public bool IsLifeTime { get; set; }

        [DataMember]
        public DateTime UpdateAccessEndDate { get; set; }

        [DataMember]
        public string WelcomeUrl { get; set; }

        [DataMember]
        public string DistributionEmail { get; set; }

        /// <summary>
        /// The private setter still lets the data-contract serializer fill it on read; outside the
        /// class it is fixed at construction.
        /// </summary>
        [DataMember]
        public string NotificationLanguage { get; private set; }

        /// <summary>
        /// Null members print as empty text after their label, since composite formatting writes a
        /// null argument as an empty string.
        /// </summary>
        public string DumpInfo(bool fullDump)
        {
            StringBuilder dump = new StringBuilder();

            dump.Append("LicenseBackOfficeCreatedInfo");
            dump.AppendFormat(", CustomerAccountId = {0}", CustomerAccountId);
            dump.AppendFormat(", LicenseTypeName = {0}", LicenseTypeName);
            // The label says UTC, but the value is printed as stored, using the current culture's
            // date format.
            dump.AppendFormat(", EndDate = {0} (UTC time)", EndDate);
            dump.AppendFormat(", IsDeviceBased = {0}", IsDeviceBased);
            dump.AppendFormat(", IsLifeTime = {0}", IsLifeTime);
            dump.AppendFormat(", UpdateAccessEndDate = {0} (UTC time)", UpdateAccessEndDate);
            dump.AppendFormat(", DistributionEmail = {0}", DistributionEmail);
            dump.AppendFormat(", NotificationLanguage = {0}", NotificationLanguage);

            // A full dump adds WelcomeUrl, the inherited link members and TestWarning; a short
            // dump omits all of them.
            if (fullDump)
            {
                dump.AppendFormat(", WelcomeUrl = {0}", WelcomeUrl);
                dump.AppendFormat(", AccountSettingsUrl = {0}", AccountSettingsUrl);
                dump.AppendFormat(", TermsAndConditionsUrl = {0}", TermsOfUseUrl);
                dump.AppendFormat(", CommercialTermsUrl = {0}", GdprUrl);
                dump.AppendFormat(", PrivacyPolicyUrl = {0}", PrivacyPolicyUrl);
                dump.AppendFormat(", TestWarning = {0}", TestWarning);
            }

            return dump.ToString();
        }

        /// <summary>
        /// Null input throws ArgumentNullException and non-Base64 text throws FormatException from
        /// Convert; XML whose root is not this contract's name and namespace fails in ReadObject
        /// with a SerializationException.
        /// </summary>
        public static LicenseBackOfficeCreatedInfo CreateInfoFromSerializedString(string data)
        {
            byte[] bytes = Convert.FromBase64String(data);

            using (var memStream = new MemoryStream(bytes))
            {           
                // The type passed here decides the expected root element, so it must match the
                // cast on the next line.
                var serializer = new DataContractSerializer(typeof(LicenseBackOfficeCreatedInfo));
                return (LicenseBackOfficeCreatedInfo)serializer.ReadObject(memStream);
            }
        }

        public string WriteToSerializedString()
        {
            using (var memStream = new MemoryStream())
            {
                var serializer = new DataContractSerializer(typeof(LicenseBackOfficeCreatedInfo));
                // WriteObject emits the root element and every data member, null ones included, so
                // reading the text back restores the same set of members.
                serializer.WriteObject(memStream, this);

                // ToArray copies the whole buffer whatever the stream position, so no rewind is
                // needed after writing.
                var bytes = memStream.ToArray();
                // Base64 turns the XML bytes into plain ASCII text, which
                // CreateInfoFromSerializedString decodes back.
                return Convert.ToBase64String(bytes);
            }
        }
    }

    [DataContract(Namespace = "http://www.renmevik.com/2018/PlatformServices2018", Name = "AccountSignUpInfo")]
    public class AccountSignUpInfo : NotificationInfo
    {
        [DataMember]
        public string LoginUrl { get; set; }

        [DataMember]
        public string ContactRenmevikUrl { get; set; }

        /// <summary>
        /// Same layout as the other DumpInfo methods: the kind name, CustomerAccountId and its own
        /// members, then the inherited links only when fullDump is true.
        /// </summary>
        public string DumpInfo(bool fullDump)
        {
            var dump = new StringBuilder();

            dump.Append("AccountSignUpInfo");
            dump.AppendFormat(", CustomerAccountId = {0}", CustomerAccountId);
            // LoginUrl and ContactRenmevikUrl print in every dump, whereas WelcomeUrl in
            // LicenseBackOfficeCreatedInfo needs fullDump.
            dump.AppendFormat(", LoginUrl = {0}", LoginUrl);
            dump.AppendFormat(", ContactRenmevikUrl = {0}", ContactRenmevikUrl);

            if (fullDump)
            {
                dump.AppendFormat(", AccountSettingsUrl = {0}", AccountSettingsUrl);
                dump.AppendFormat(", TermsAndConditionsUrl = {0}", TermsOfUseUrl);
                dump.AppendFormat(", CommercialTermsUrl = {0}", GdprUrl);
                dump.AppendFormat(", PrivacyPolicyUrl = {0}", PrivacyPolicyUrl);
                dump.AppendFormat(", TestWarning = {0}", TestWarning);
            }

            return dump.ToString();
        }

        /// <summary>
        /// Same decoding as LicenseBackOfficeCreatedInfo; a string written by another kind fails
        /// here because its root element name differs.
        /// </summary>
        public static AccountSignUpInfo CreateInfoFromSerializedString(string data)
        {
            byte[] bytes = Convert.FromBase64String(data);

            using (var memStream = new MemoryStream(bytes))
            {
                var serializer = new DataContractSerializer(typeof(AccountSignUpInfo));
                return (AccountSignUpInfo)serializer.ReadObject(memStream);
            }
        }

        public string WriteToSerializedString()
        {
            using (var memStream = new MemoryStream())
            {
                var serializer = new DataContractSerializer(typeof(AccountSignUpInfo));
                serializer.WriteObject(memStream, this);

                var bytes = memStream.ToArray();
                return Convert.ToBase64String(bytes);
            }
        }
    }

    /// <summary>
    /// Adds billing details; the Decimal prices and the int, long and DateTime members are value
    /// types and always serialize, with their default when unset.
    /// </summary>
    [DataContract(Namespace = "http://www.renmevik.com/2018/PlatformServices2018", Name = "LicenseRecurringFailedInfo")]
    public class LicenseRecurringFailedInfo : NotificationInfo
    {
        [DataMember]
        public string LicenseTypeName { get; set; }

        /// <summary>
        /// PlanValidityInMonth and PercentDiscount are plain ints; nothing here limits their range,
        /// so a discount above 100 is stored and printed as given.
        /// </summary>
        [DataMember]
        public int PlanValidityInMonth { get; set; }

        /// <summary>
        /// Decimal keeps the exact amount through serialization; in DumpInfo it is formatted with
        /// the current culture, so 12.50 may print as 12,50.
        /// </summary>
        [DataMember]
        public Decimal PlanPrice { get; set; }

        [DataMember]
        public string PlanCurrency { get; set; }

        [DataMember]
        public Decimal OrderPrice { get; set; }

        [DataMember]
        public int PercentDiscount { get; set; }

        /// <summary>
        /// TransactionId prints as plain digits in DumpInfo and is written even when left at zero.
        /// </summary>
        [DataMember]
        public long TransactionId { get; set; }

        /// <summary>
        /// A DateTime member left unset serializes as DateTime.MinValue and prints as that date in
        /// dumps.
        /// </summary>
        [DataMember]
        public DateTime TransactionDate { get; set; }

        [DataMember]
        public string PaymentMethod { get; set; }

        [DataMember]
        public DateTime RenewalDate { get; set; }

        [DataMember]
        public string RenewMyRenmevikUrl { get; set; }

        public string DumpInfo(bool fullDump)
        {
            StringBuilder dump = new StringBuilder();

            dump.Append("LicenseRecurringFailedInfo");
            dump.AppendFormat(", CustomerAccountId = {0}", CustomerAccountId);
            dump.AppendFormat(", LicenseTypeName = {0}", LicenseTypeName);
            dump.AppendFormat(", PlanValidityInMonth = {0}", PlanValidityInMonth);
            dump.AppendFormat(", PlanPrice = {0}", PlanPrice);
            dump.AppendFormat(", PlanCurrency = {0}", PlanCurrency);
            dump.AppendFormat(", OrderPrice = {0}", OrderPrice);
            dump.AppendFormat(", PercentDiscount = {0}", PercentDiscount);
            dump.AppendFormat(", TransactionId = {0}", TransactionId);
            dump.AppendFormat(", TransactionDate = {0} (UTC time)", TransactionDate);
            dump.AppendFormat(", PaymentMethod = {0}", PaymentMethod);
            dump.AppendFormat(", RenewalDate = {0} (UTC time)", RenewalDate);
            dump.AppendFormat(", RenewMyRenmevikUrl = {0}", RenewMyRenmevikUrl);

            // The short dump of this kind already includes RenewMyRenmevikUrl; only the inherited
            // links and TestWarning wait for fullDump.
            if (fullDump)
            {
                dump.AppendFormat(", AccountSettingsUrl = {0}", AccountSettingsUrl);
                dump.AppendFormat(", TermsAndConditionsUrl = {0}", TermsOfUseUrl);
                dump.AppendFormat(", CommercialTermsUrl = {0}", GdprUrl);
                dump.AppendFormat(", PrivacyPolicyUrl = {0}", PrivacyPolicyUrl);
                dump.AppendFormat(", TestWarning = {0}", TestWarning);
            }

            return dump.ToString();
        }

        public static LicenseRecurringFailedInfo CreateInfoFromSerializedString(string data)
        {
            byte[] bytes = Convert.FromBase64String(data);

            using (var memStream = new MemoryStream(bytes))
            {
                var serializer = new DataContractSerializer(typeof(LicenseRecurringFailedInfo));
                return (LicenseRecurringFailedInfo)serializer.ReadObject(memStream);
            }
        }

        public string WriteToSerializedString()
        {
            using (var memStream = new MemoryStream())
            {
                var serializer = new DataContractSerializer(typeof(LicenseRecurringFailedInfo));
                serializer.WriteObject(memStream, this);

                var bytes = memStream.ToArray();
                // The result decodes back through CreateInfoFromSerializedString to an object with
                // the same values in its data members.
                return Convert.ToBase64String(bytes);
            }
        }
    }

    /// <summary>
    /// Same shape as AccountSignUpInfo, with ResetPasswordUrl in place of ContactRenmevikUrl.
    /// </summary>
    [DataContract(Namespace = "http://www.renmevik.com/2018/PlatformServices2018", Name = "AccountPasswordResetInfo")]
    public class AccountPasswordResetInfo : NotificationInfo
    {
        [DataMember]
        public string LoginUrl { get; set; }

        [DataMember]
        public string ResetPasswordUrl { get; set; }

        public string DumpInfo(bool fullDump)
        {
            var dump = new StringBuilder();

            dump.Append("AccountPasswordResetInfo");
            dump.AppendFormat(", CustomerAccountId = {0}", CustomerAccountId);
            // LoginUrl and ResetPasswordUrl appear in every dump, short or full.
            dump.AppendFormat(", LoginUrl = {0}", LoginUrl);
            dump.AppendFormat(", ResetPasswordUrl = {0}", ResetPasswordUrl);

            if (fullDump)
            {
                dump.AppendFormat(", AccountSettingsUrl = {0}", AccountSettingsUrl);
                dump.AppendFormat(", TermsAndConditionsUrl = {0}", TermsOfUseUrl);
                dump.AppendFormat(", CommercialTermsUrl = {0}", GdprUrl);
                dump.AppendFormat(", PrivacyPolicyUrl = {0}", PrivacyPolicyUrl);
                dump.AppendFormat(", TestWarning = {0}", TestWarning);
            }

            return dump.ToString();
        }

        /// <summary>
        /// A password-reset string read back carries the URLs it was written with; nothing here
        /// rebuilds or checks them.
        /// </summary>
        public static AccountPasswordResetInfo CreateInfoFromSerializedString(string data)
        {
            byte[] bytes = Convert.FromBase64String(data);

            using (var memStream = new MemoryStream(bytes))
            {
                var serializer = new DataContractSerializer(typeof(AccountPasswordResetInfo));
                return (AccountPasswordResetInfo)serializer.ReadObject(memStream);
            }
        }

        public string WriteToSerializedString()
        {
            using (var memStream = new MemoryStream())
            {
                var serializer = new DataContractSerializer(typeof(AccountPasswordResetInfo));
                serializer.WriteObject(memStream, this);

                var bytes = memStream.ToArray();
                return Convert.ToBase64String(bytes);
            }
        }
    }

    [DataContract(Namespace = "http://www.renmevik.com/2018/PlatformServices2018", Name = "AccountLinkedToExternalLoginProviderInfo")]
    public class AccountLinkedToExternalLoginProviderInfo : NotificationInfo
    {
        /// <summary>
        /// The name is capitalised once here; ProviderName has a public setter, so a later
        /// assignment is stored exactly as given.
        /// </summary>
        public AccountLinkedToExternalLoginProviderInfo(string providerName)
        {
            // For example "github" becomes "Github", and null becomes an empty string.
            ProviderName = FirstCharToUpper(providerName);
        }

        [DataMember]
        public string ProviderName { get; set; }

        [DataMember]
        public string ResetPasswordUrl { get; set; }

        public string DumpInfo(bool fullDump)
        {
            var dump = new StringBuilder();

            dump.Append("AccountLinkedToExternalLoginProviderInfo");
            dump.AppendFormat(", CustomerAccountId = {0}", CustomerAccountId);
            dump.AppendFormat(", ProviderName = {0}", ProviderName);
            dump.AppendFormat(", ResetPasswordUrl = {0}", ResetPasswordUrl);

            if (fullDump)
            {
                dump.AppendFormat(", AccountSettingsUrl = {0}", AccountSettingsUrl);
                dump.AppendFormat(", TermsAndConditionsUrl = {0}", TermsOfUseUrl);
                dump.AppendFormat(", CommercialTermsUrl = {0}", GdprUrl);
                dump.AppendFormat(", PrivacyPolicyUrl = {0}", PrivacyPolicyUrl);
                dump.AppendFormat(", TestWarning = {0}", TestWarning);
            }

            return dump.ToString();
        }

        /// <summary>
        /// Because the deserializer skips the constructor, FirstCharToUpper is not applied to a
        /// ProviderName read from the string.
        /// </summary>
        public static AccountLinkedToExternalLoginProviderInfo CreateInfoFromSerializedString(string data)
        {
            byte[] bytes = Convert.FromBase64String(data);

            using (var memStream = new MemoryStream(bytes))
            {
                var serializer = new DataContractSerializer(typeof(AccountLinkedToExternalLoginProviderInfo));
                return (AccountLinkedToExternalLoginProviderInfo)serializer.ReadObject(memStream);
            }
        }

        public string WriteToSerializedString()
        {
            using (var memStream = new MemoryStream())
            {
                var serializer = new DataContractSerializer(typeof(AccountLinkedToExternalLoginProviderInfo));
                serializer.WriteObject(memStream, this);

                var bytes = memStream.ToArray();
                return Convert.ToBase64String(bytes);
            }
        }

        /// <summary>
        /// Only the first character changes, by the current culture's rules, and the rest is kept,
        /// so "gOOGLE" becomes "GOOGLE".
        /// </summary>
        private string FirstCharToUpper(string input)
        {
            if (!String.IsNullOrEmpty(input))
            {
                char[] letters = input.ToCharArray();
                letters[0] = Char.ToUpper(letters[0]);
                return new string(letters);
            }

            // Null and empty input both return String.Empty, so ProviderName is not null right
            // after construction.
            return String.Empty;
        }
    }
}
