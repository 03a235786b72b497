using System;
using System.IO;
using System.Runtime.Serialization;

namespace Renmevik.DCPSecurity.Base
{
    #region Concrete notification info

    /// <summary>
    /// Called by e-mail service when account trial has started
    /// </summary>
    [DataContract(Namespace = "http://www.renmevik.com/2018/PlatformServices2018", Name = "LicenseTrialStartedInfo")]
    public class LicenseTrialStartedInfo : NotificationInfo
    {
        /// <summary>
        /// The name of the license type for the account
        /// </summary>
        [DataMember]
        public String LicenseTypeName { get; set; }
        /// <summary>
        /// The duration in month of the license validity for the account
        /// </summary>
        [DataMember]
        public int PlanValidityInMonth { get; set; }
        /// <summary>
        /// The price for one year for the license plan for the account
        /// </summary>
        [DataMember]
        public decimal PlanPrice { get; set; }
        /// <summary>
        /// The currency for the price for one year for the license plan for the account
        /// </summary>
        [DataMember]
        public String PlanCurrency { get; set; }
        /// <summary>
        /// The order price for the account
        /// </summary>
        [DataMember]
        public decimal OrderPrice { get; set; }
        /// <summary>
        /// The discounted price for the account
        /// </summary>
        [DataMember]
        public decimal DiscountedPrice { get; set; }
        /// <summary>
        /// The transaction ID for the account
        /// </summary>
        [DataMember]
        public long TransactionId { get; set; }
        /// <summary>
        /// The transaction date of the account in UTC time
        /// </summary>
        [DataMember]
        public DateTime TransactionDate { get; set; }
        /// <summary>
        /// The payment method for the account
        /// </summary>
        [DataMember]
        public String PaymentMethod { get; set; }
        /// <summary>
        /// The renewal date of the account in UTC time
        /// </summary>
        [DataMember]
        public DateTime RenewalDate { get; set; }
        /// <summary>
        /// The welcome URL for the account, if any
        /// </summary>
        [DataMember]
        public String WelcomeUrl { get; set; }

        /// <summary>
        /// Dump all fields in a string
        /// </summary>
        public String DumpInfo(bool fullDump)
        {
            // The prefix holds amounts, ids and dates; only fullDump adds the URLs and the test
            // warning, so the short form suits log lines where links are unwanted.
            var s = new System.Text.StringBuilder();
            s.Append("LicenseTrialStartedInfo");
            s.AppendFormat(", CustomerAccountId = {0}", CustomerAccountId);
            s.AppendFormat(", LicenseTypeName = {0}", LicenseTypeName);
            s.AppendFormat(", PlanValidityInMonth = {0}", PlanValidityInMonth);
            s.AppendFormat(", PlanPrice = {0}", PlanPrice);
            s.AppendFormat(", PlanCurrency = {0}", PlanCurrency);
            s.AppendFormat(", OrderPrice = {0}", OrderPrice);
            s.AppendFormat(", DiscountedPrice = {0}", DiscountedPrice);
            s.AppendFormat(", TransactionId = {0}", TransactionId);
            // DateTime is printed with the current culture and is not converted, so the "(UTC
            // time)" tag is only true if the caller stored a UTC value.
            s.AppendFormat(", TransactionDate = {0} (UTC time)", TransactionDate);
            s.AppendFormat(", PaymentMethod = {0}", PaymentMethod);
            s.AppendFormat(", RenewalDate = {0} (UTC time)", RenewalDate);
            if(fullDump)
            {
                s.AppendFormat(", WelcomeUrl = {0}", WelcomeUrl);
                s.AppendFormat(", AccountSettingsUrl = {0}", AccountSettingsUrl);
                // The label differs from the property name: TermsOfUseUrl prints as
                // TermsAndConditionsUrl and GdprUrl prints as CommercialTermsUrl, so searching
                // logs by property name will miss them.
                s.AppendFormat(", TermsAndConditionsUrl = {0}", TermsOfUseUrl);
                s.AppendFormat(", CommercialTermsUrl = {0}", GdprUrl);
                s.AppendFormat(", PrivacyPolicyUrl = {0}", PrivacyPolicyUrl);
                s.AppendFormat(", TestWarning = {0}", TestWarning);
            }
            return s.ToString();
        }

        /// <summary>
        /// Create a LicenseTrialStartedInfo from the serialized string
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static LicenseTrialStartedInfo CreateInfoFromSerializedString(String data)
        {
            // Throws FormatException when the text is not valid base64 and ArgumentNullException
            // on null. An empty string decodes to no bytes, and ReadObject then fails on the empty
            // stream.
            var byteData = Convert.FromBase64String(data);
            using var stream = new MemoryStream(byteData);
            // The serializer is built for the concrete type, so the stream must hold this
            // contract's root name and namespace; a payload written for another notification type
            // is rejected, not converted.
            var ser = new DataContractSerializer(typeof(LicenseTrialStartedInfo));
            // DataContractSerializer does not run constructors, so any defaults set in code are
            // absent on read; members missing from the XML keep the CLR default values (null, 0,
            // DateTime.MinValue).
            return (LicenseTrialStartedInfo)ser.ReadObject(stream);
        }

        /// <summary>
        /// Write the information as a serialized string
        /// </summary>
        /// <returns></returns>
        public String WriteToSerializedString()
        {
            // Output is the XML text of the contract wrapped in base64, the exact form the
            // matching CreateInfoFromSerializedString expects. Renaming a DataMember or the
            // contract Name or Namespace breaks strings already stored or sent.
            using var stream = new MemoryStream();
            var ser = new DataContractSerializer(typeof(LicenseTrialStartedInfo));
            ser.WriteObject(stream, this);
            // ToArray copies only the written length, not the spare capacity of the buffer, so no
            // trailing zero bytes reach the base64 text.
            byte[] buf = stream.ToArray();
            return Convert.ToBase64String(buf);
        }
    }

    /// <summary>
    /// Called by e-mail service when recurring license has been renewed
    /// </summary>
    [DataContract(Namespace = "http://www.renmevik.com/2018/PlatformServices2018", Name = "LicenseRecurringRenewedInfo")]
    public class LicenseRecurringRenewedInfo : NotificationInfo
    {
        /// <summary>
        /// The name of the license type for the account
        /// </summary>
        [DataMember]
        public String LicenseTypeName { get; set; }
        /// <summary>
        /// The duration in month of the license validity for the account
        /// </summary>
        [DataMember]
        public int PlanValidityInMonth { get; set; }
        /// <summary>
        /// The price for one year for the license plan for the account
        /// </summary>
        [DataMember]
        public decimal PlanPrice { get; set; }
        /// <summary>
        /// The currency for the price for one year for the license plan for the account
        /// </summary>
        [DataMember]
        public String PlanCurrency { get; set; }
        /// <summary>
        /// The order price for the account
        /// </summary>
        [DataMember]
        public decimal OrderPrice { get; set; }
        /// <summary>
        /// The discount percentage for the account
        /// </summary>
        [DataMember]
        public int PercentDiscount { get; set; }
        /// <summary>
        /// The transaction ID for the account
        /// </summary>
        [DataMember]
        public long TransactionId { get; set; }
        /// <summary>
        /// The transaction date of the account in UTC time
        /// </summary>
        [DataMember]
        public DateTime TransactionDate { get; set; }
        /// <summary>
        /// The payment method for the account
        /// </summary>
        [DataMember]
        public String PaymentMethod { get; set; }
        /// <summary>
        /// The renewal date of the account in UTC time
        /// </summary>
        [DataMember]
        public DateTime RenewalDate { get; set; }

        /// <summary>
        /// Dump all fields in a string
        /// </summary>
        public String DumpInfo(bool fullDump)
        {
            // Same layout as the trial dump, with PercentDiscount in place of DiscountedPrice;
            // without fullDump there is no WelcomeUrl in this type at all.
            var s = new System.Text.StringBuilder();
            s.Append("LicenseRecurringRenewedInfo");
            s.AppendFormat(", CustomerAccountId = {0}", CustomerAccountId);
            s.AppendFormat(", LicenseTypeName = {0}", LicenseTypeName);
            s.AppendFormat(", PlanValidityInMonth = {0}", PlanValidityInMonth);
            s.AppendFormat(", PlanPrice = {0}", PlanPrice);
            s.AppendFormat(", PlanCurrency = {0}", PlanCurrency);
            s.AppendFormat(", OrderPrice = {0}", OrderPrice);
            s.AppendFormat(", PercentDiscount = {0}", PercentDiscount);
            s.AppendFormat(", TransactionId = {0}", TransactionId);
            s.AppendFormat(", TransactionDate = {0} (UTC time)", TransactionDate);
            s.AppendFormat(", PaymentMethod = {0}", PaymentMethod);
            s.AppendFormat(", RenewalDate = {0} (UTC time)", RenewalDate);
            if (fullDump)
            {
                s.AppendFormat(", AccountSettingsUrl = {0}", AccountSettingsUrl);
                s.AppendFormat(", TermsAndConditionsUrl = {0}", TermsOfUseUrl);
                s.AppendFormat(", CommercialTermsUrl = {0}", GdprUrl);
                s.AppendFormat(", PrivacyPolicyUrl = {0}", PrivacyPolicyUrl);
                s.AppendFormat(", TestWarning = {0}", TestWarning);
            }
            return s.ToString();
        }

        /// <summary>
        /// Create a LicenseRecurringRenewedInfo from the serialized string
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static LicenseRecurringRenewedInfo CreateInfoFromSerializedString(String data)
        {
            // Fails the same way as the other readers: bad base64 throws FormatException, and an
            // empty or foreign payload makes ReadObject throw.
            var byteData = Convert.FromBase64String(data);
            using var stream = new MemoryStream(byteData);
            var ser = new DataContractSerializer(typeof(LicenseRecurringRenewedInfo));
            return (LicenseRecurringRenewedInfo)ser.ReadObject(stream);
        }

        /// <summary>
        /// Write the information as a serialized string
        /// </summary>
        /// <returns></returns>
        public String WriteToSerializedString()
        {
            using var stream = new MemoryStream();
            // Must stay typed to LicenseRecurringRenewedInfo so the root element matches what the
            // reader above expects.
            var ser = new DataContractSerializer(typeof(LicenseRecurringRenewedInfo));
            ser.WriteObject(stream, this);
            byte[] buf = stream.ToArray();
            return Convert.ToBase64String(buf);
        }
    }

    /// <summary>
    /// Called by e-mail service when reset password link requested
    /// </summary>
    [DataContract(Namespace = "http://www.renmevik.com/2018/PlatformServices2018", Name = "AccountResetPasswordLinkInfo")]
    public class AccountResetPasswordLinkInfo : NotificationInfo
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="resetPasswordLinkUrl"></param>
        public AccountResetPasswordLinkInfo(String resetPasswordLinkUrl)
        {
            // On deserialization this constructor is skipped, so the link comes only from the
            // payload.
            ResetPasswordLinkUrl = resetPasswordLinkUrl;
        }

        /// <summary>
        /// Rest password URL to use
        /// </summary>
        [DataMember]
        public String ResetPasswordLinkUrl { get; set; }

        /// <summary>
        /// Dump all fields in a string
        /// </summary>
        public String DumpInfo(bool fullDump)
        {
            // The reset link is printed even without fullDump, so this short form still carries it
            // into any log it is written to.
            var s = new System.Text.StringBuilder();
            s.Append("AccountResetPasswordLinkInfo");
            s.AppendFormat(", CustomerAccountId = {0}", CustomerAccountId);
            s.AppendFormat(", ResetPasswordLinkUrl = {0}", ResetPasswordLinkUrl);
            if (fullDump)
            {
                s.AppendFormat(", AccountSettingsUrl = {0}", AccountSettingsUrl);
                s.AppendFormat(", TermsAndConditionsUrl = {0}", TermsOfUseUrl);
                s.AppendFormat(", CommercialTermsUrl = {0}", GdprUrl);
                s.AppendFormat(", PrivacyPolicyUrl = {0}", PrivacyPolicyUrl);
                s.AppendFormat(", TestWarning = {0}", TestWarning);
            }
            return s.ToString();
        }

        /// <summary>
        /// Create a AccountResetPasswordLinkInfo from the serialized string
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static AccountResetPasswordLinkInfo CreateInfoFromSerializedString(String data)
        {
            // Decodes base64 first, then XML; both steps throw on malformed input rather than
            // returning null.
            var byteData = Convert.FromBase64String(data);
            using var stream = new MemoryStream(byteData);
            var ser = new DataContractSerializer(typeof(AccountResetPasswordLinkInfo));
            return (AccountResetPasswordLinkInfo)ser.ReadObject(stream);
        }

        /// <summary>
        /// Write the information as a serialized string
        /// </summary>
        /// <returns></returns>
        public String WriteToSerializedString()
        {
            using var stream = new MemoryStream();
            // Writes the inherited NotificationInfo members as well, because the base class is
            // also a data contract.
            var ser = new DataContractSerializer(typeof(AccountResetPasswordLinkInfo));
            ser.WriteObject(stream, this);
            byte[] buf = stream.ToArray();
            return Convert.ToBase64String(buf);
        }
    }

    /// <summary>
    /// Called by e-mail service when backoffice account expiring soon
    /// </summary>
    [DataContract(Namespace = "http://www.renmevik.com/2018/PlatformServices2018", Name = "LicenseBackOfficeExpiringSoonInfo")]
    public class LicenseBackOfficeExpiringSoonInfo : NotificationInfo
    {
        /// <summary>
        /// The name of the license type for the account
        /// </summary>
        [DataMember]
        public String LicenseTypeName { get; set; }
        /// <summary>
        /// The URL for renewal page
        /// </summary>
        [DataMember]
        public String RenewMyRenmevikUrl { get; set; }
        /// <summary>
        /// The URL for contacting Renmevik
        /// </summary>
        [DataMember]
        public String ContactRenmevikUrl { get; set; }

        /// <summary>
        /// Dump all fields in a string
        /// </summary>
        public String DumpInfo(bool fullDump)
        {
            // The renewal and contact links belong to the short form here, unlike the shared links
            // added only by fullDump.
            var s = new System.Text.StringBuilder();
            s.Append("LicenseBackOfficeExpiringSoonInfo");
            s.AppendFormat(", CustomerAccountId = {0}", CustomerAccountId);
            s.AppendFormat(", LicenseTypeName = {0}", LicenseTypeName);
            s.AppendFormat(", RenewMyRenmevikUrl = {0}", RenewMyRenmevikUrl);
            s.AppendFormat(", ContactRenmevikUrl = {0}", ContactRenmevikUrl);
            if (fullDump)
            {
                s.AppendFormat(", AccountSettingsUrl = {0}", AccountSettingsUrl);
                s.AppendFormat(", TermsAndConditionsUrl = {0}", TermsOfUseUrl);
                s.AppendFormat(", CommercialTermsUrl = {0}", GdprUrl);
                s.AppendFormat(", PrivacyPolicyUrl = {0}", PrivacyPolicyUrl);
                s.AppendFormat(", TestWarning = {0}", TestWarning);
            }
            return s.ToString();
        }

        /// <summary>
        /// Create a LicenseBackOfficeExpiringSoonInfo from the serialized string
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static LicenseBackOfficeExpiringSoonInfo CreateInfoFromSerializedString(String data)
        {
            // Bad base64 throws FormatException; an empty or foreign payload makes ReadObject
            // throw.
            var byteData = Convert.FromBase64String(data);
            using var stream = new MemoryStream(byteData);
            var ser = new DataContractSerializer(typeof(LicenseBackOfficeExpiringSoonInfo));
            return (LicenseBackOfficeExpiringSoonInfo)ser.ReadObject(stream);
        }

        /// <summary>
        /// Write the information as a serialized string
        /// </summary>
        /// <returns></returns>
        public String WriteToSerializedString()
        {
            using var stream = new MemoryStream();
            // Round-trips with CreateInfoFromSerializedString of this class only.
            var ser = new DataContractSerializer(typeof(LicenseBackOfficeExpiringSoonInfo));
            ser.WriteObject(stream, this);
            byte[] buf = stream.ToArray();
            return Convert.ToBase64String(buf);
        }
    }

    /// <summary>
    /// Called by e-mail service when a password reset is requested for a missing account
    /// </summary>
    [DataContract(Namespace = "http://www.renmevik.com/2018/PlatformServices2018", Name = "AccountPasswordResetMissingInfo")]
    public class AccountPasswordResetMissingInfo : NotificationInfo
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="notificationLanguage"></param>
        public AccountPasswordResetMissingInfo(String notificationLanguage)
        {
            // NotificationLanguage has a private setter, so this constructor is its only public
            // way in; the serializer still fills it from the payload because it is a DataMember.
            NotificationLanguage = notificationLanguage;
        }

        /// <summary>
        /// The user e-mail address
        /// </summary>
        [DataMember]
        public String EmailAddress { get; set; }
        /// <summary>
        /// The language to use for the notification
        /// </summary>
        [DataMember]
        public String NotificationLanguage { get; private set; }

        /// <summary>
        /// Dump all fields in a string
        /// </summary>
        public String DumpInfo(bool fullDump)
        {
            // The e-mail address and language are in the short form, so they appear in every dump
            // of this type.
            var s = new System.Text.StringBuilder();
            s.Append("AccountPasswordResetMissingInfo");
            s.AppendFormat(", CustomerAccountId = {0}", CustomerAccountId);
            s.AppendFormat(", EmailAddress = {0}", EmailAddress);
            s.AppendFormat(", NotificationLanguage = {0}", NotificationLanguage);
            if (fullDump)
            {
                s.AppendFormat(", AccountSettingsUrl = {0}", AccountSettingsUrl);
                s.AppendFormat(", TermsAndConditionsUrl = {0}", TermsOfUseUrl);
                s.AppendFormat(", CommercialTermsUrl = {0}", GdprUrl);
                s.AppendFormat(", PrivacyPolicyUrl = {0}", PrivacyPolicyUrl);
                s.AppendFormat(", TestWarning = {0}", TestWarning);
            }
            return s.ToString();
        }

        /// <summary>
        /// Create a AccountPasswordResetMissingInfo from the serialized string
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static AccountPasswordResetMissingInfo CreateInfoFromSerializedString(String data)
        {
            // Bad base64 throws FormatException; an empty or foreign payload makes ReadObject
            // throw.
            var byteData = Convert.FromBase64String(data);
            using var stream = new MemoryStream(byteData);
            var ser = new DataContractSerializer(typeof(AccountPasswordResetMissingInfo));
            return (AccountPasswordResetMissingInfo)ser.ReadObject(stream);
        }

        /// <summary>
        /// Write the information as a serialized string
        /// </summary>
        /// <returns></returns>
        public String WriteToSerializedString()
        {
            using var stream = new MemoryStream();
            // The private-setter NotificationLanguage is still written, since DataMember applies
            // regardless of setter access.
            var ser = new DataContractSerializer(typeof(AccountPasswordResetMissingInfo));
            ser.WriteObject(stream, this);
            byte[] buf = stream.ToArray();
            return Convert.ToBase64String(buf);
        }
    }

    /// <summary>
    /// Called by e-mail service when enterprise license has been created
    /// </summary>
    [DataContract(Namespace = "http://www.renmevik.com/2018/PlatformServices2018", Name = "LicenseEnterpriseCreatedInfo")]
    public class LicenseEnterpriseCreatedInfo : NotificationInfo
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="notificationLanguage"></param>
        public LicenseEnterpriseCreatedInfo(String notificationLanguage)
        {
            // As in the other types, deserialization bypasses this constructor and sets the
            // language straight from the payload.
            NotificationLanguage = notificationLanguage;
        }

        /// <summary>
        /// The name of the license type for the account
        /// </summary>
        [DataMember]
        public String LicenseTypeName { get; set; }
        /// <summary>
        /// The account ID for sender
        /// </summary>
        [DataMember]
        public int SenderAccountId { get; set; }
        /// <summary>
        /// The channel name
        /// </summary>
        [DataMember]
        public String ChannelName { get; set; }
        /// <summary>
        /// The welcome URL for the account
        /// </summary>
        [DataMember]
        public String WelcomeUrl { get; set; }
        /// <summary>
        /// The distribution email to give to user(s) using the license
        /// </summary>
        [DataMember]
        public String DistributionEmail { get; set; }
        /// <summary>
        /// The language to use for the notification
        /// </summary>
        [DataMember]
        public String NotificationLanguage { get; private set; }

        /// <summary>
        /// Dump all fields in a string
        /// </summary>
        public String DumpInfo(bool fullDump)
        {
            // WelcomeUrl moves into the fullDump part here, while the trial dump also keeps it
            // there; the distribution e-mail stays in the short form.
            var s = new System.Text.StringBuilder();
            s.Append("LicenseEnterpriseCreatedInfo");
            s.AppendFormat(", CustomerAccountId = {0}", CustomerAccountId);
            s.AppendFormat(", LicenseTypeName = {0}", LicenseTypeName);
            s.AppendFormat(", SenderAccountId = {0}", SenderAccountId);
            s.AppendFormat(", ChannelName = {0}", ChannelName);
            s.AppendFormat(", DistributionEmail = {0}", DistributionEmail);
            s.AppendFormat(", NotificationLanguage = {0}", NotificationLanguage);
            if (fullDump)
            {
                s.AppendFormat(", WelcomeUrl = {0}", WelcomeUrl);
                s.AppendFormat(", AccountSettingsUrl = {0}", AccountSettingsUrl);
                s.AppendFormat(", TermsAndConditionsUrl = {0}", TermsOfUseUrl);
                s.AppendFormat(", CommercialTermsUrl = {0}", GdprUrl);
                s.AppendFormat(", PrivacyPolicyUrl = {0}", PrivacyPolicyUrl);
                s.AppendFormat(", TestWarning = {0}", TestWarning);
            }
            return s.ToString();
        }

        /// <summary>
        /// Create a LicenseEnterpriseCreatedInfo from the serialized string
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static LicenseEnterpriseCreatedInfo CreateInfoFromSerializedString(String data)
        {
            // Bad base64 throws FormatException; an empty or foreign payload makes ReadObject
            // throw.
            var byteData = Convert.FromBase64String(data);
            using var stream = new MemoryStream(byteData);
            var ser = new DataContractSerializer(typeof(LicenseEnterpriseCreatedInfo));
            return (LicenseEnterpriseCreatedInfo)ser.ReadObject(stream);
        }

        /// <summary>
        /// Write the information as a serialized string
        /// </summary>
        /// <returns></returns>
        public String WriteToSerializedString()
        {
            using var stream = new MemoryStream();
            // Typed to LicenseEnterpriseCreatedInfo so the root element matches the reader above.
            var ser = new DataContractSerializer(typeof(LicenseEnterpriseCreatedInfo));
            ser.WriteObject(stream, this);
            byte[] buf = stream.ToArray();
            return Convert.ToBase64String(buf);
        }
    }
    #endregion
}
