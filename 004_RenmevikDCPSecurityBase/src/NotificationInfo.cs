/*
 * Defines the data-contract base for notifications, holding the account id, copy address, test
 * warning and policy URLs that derived notifications inherit. Each member is serialized under its
 * property name within the declared contract namespace, so renaming a property changes the
 * serialized form. A static factory rebuilds a concrete notification from a type name plus
 * serialized text. It resolves the name to a Type, matches it against a fixed set of notification
 * classes and hands the text to that class's own CreateInfoFromSerializedString. Names that
 * resolve to no type, or to a type outside the set, give null.
 */
using System;
using System.Runtime.Serialization;

namespace Renmevik.DCPSecurity.Base
{
    #region Base info
    /// <summary>
    /// Base class for all notifications
    /// </summary>
    [DataContract(Namespace = "http://www.renmevik.com/2018/PlatformServices2018", Name = "NotificationInfo")]
    public class NotificationInfo
    {
        /// <summary>
        /// The account ID associated with the notification
        /// </summary>
        [DataMember]
        public int CustomerAccountId { get; set; }
        /// <summary>
        /// The e-mail address to which copy of e-mail must be sent to
        /// </summary>
        [DataMember]
        public String CopyEmailAddress { get; set; }
        /// <summary>
        /// Warning text to identify test notifications
        /// </summary>
        [DataMember]
        public String TestWarning { get; set; }
        /// <summary>
        /// URL for account settings, if any
        /// </summary>
        [DataMember]
        public String AccountSettingsUrl { get; set; }
        /// <summary>
        /// URL for the privacy policy, if any
        /// </summary>
        [DataMember]
        public String PrivacyPolicyUrl { get; set; }
        /// <summary>
        /// URL for the terms of use, if any
        /// </summary>
        [DataMember]
        public String TermsOfUseUrl { get; set; }
        /// <summary>
        /// URL for the terms of use of the service, if any
        /// </summary>
        [DataMember]
        public String GdprUrl { get; set; }

        /// <summary>
        /// Create a concrete notification object from a serialized string
        /// </summary>
        /// <param name="notificationInfoTypeName"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static NotificationInfo CreateFromSerializedString(String notificationInfoTypeName, String data)
        {
            // Type.GetType with a name that is not assembly-qualified searches only the calling
            // assembly and the core library, so names must include the namespace, and types in
            // other assemblies need the assembly-qualified form.
            var foundType = Type.GetType(notificationInfoTypeName);
            // A name that resolves to no type ends here, and the caller gets null.
            if (foundType == null)
            {
                return null;
            }
            // Matching uses exact Type equality, so a class derived from one of the listed types
            // is not recognized and falls through to the final null. This method never reads data
            // itself; only the matched class interprets it.
            if(foundType.Equals(typeof(LicenseTrialStartedInfo)))
            {
                return LicenseTrialStartedInfo.CreateInfoFromSerializedString(data);
            }
            else if(foundType.Equals(typeof(LicenseRecurringStartedInfo)))
            {
                return LicenseRecurringStartedInfo.CreateInfoFromSerializedString(data);
            }
            else if(foundType.Equals(typeof(LicenseRecurringRenewedInfo)))
            {
                return LicenseRecurringRenewedInfo.CreateInfoFromSerializedString(data);
            }
            else if (foundType.Equals(typeof(LicenseRecurringFailedInfo)))
            {
                return LicenseRecurringFailedInfo.CreateInfoFromSerializedString(data);
            }
            else if (foundType.Equals(typeof(LicenseRecurringChangedInfo)))
            {
                return LicenseRecurringChangedInfo.CreateInfoFromSerializedString(data);
            }
            else if(foundType.Equals(typeof(LicenseCloudDeletingSoonInfo)))
            {
                return LicenseCloudDeletingSoonInfo.CreateInfoFromSerializedString(data);
            }
            else if (foundType.Equals(typeof(LicenseBackOfficeExpiringSoonInfo)))
            {
                return LicenseBackOfficeExpiringSoonInfo.CreateInfoFromSerializedString(data);
            }
            else if (foundType.Equals(typeof(LicenseBackOfficeCreatedInfo)))
            {
                return LicenseBackOfficeCreatedInfo.CreateInfoFromSerializedString(data);
            }
            else if (foundType.Equals(typeof(LicenseEnterpriseCreatedInfo)))
            {
                return LicenseEnterpriseCreatedInfo.CreateInfoFromSerializedString(data);
            }
            else if (foundType.Equals(typeof(AccountSignUpInfo)))
            {
                // From here the branches cover account and channel notifications. Each type is
                // compared by exact equality, so at most one branch can match and their order does
                // not change the result.
                return AccountSignUpInfo.CreateInfoFromSerializedString(data);
            }
            else if (foundType.Equals(typeof(AccountResetPasswordLinkInfo)))
            {
                return AccountResetPasswordLinkInfo.CreateInfoFromSerializedString(data);
            }
            else if (foundType.Equals(typeof(AccountPasswordResetInfo)))
            {
                return AccountPasswordResetInfo.CreateInfoFromSerializedString(data);
            }
            else if (foundType.Equals(typeof(AccountPasswordResetMissingInfo)))
            {
                return AccountPasswordResetMissingInfo.CreateInfoFromSerializedString(data);
            }
            else if (foundType.Equals(typeof(AccountPasswordChangedInfo)))
            {
                return AccountPasswordChangedInfo.CreateInfoFromSerializedString(data);
            }
            else if (foundType.Equals(typeof(AccountEmailChangedInfo)))
            {
                return AccountEmailChangedInfo.CreateInfoFromSerializedString(data);
            }
            else if (foundType.Equals(typeof(AccountPasswordDefinedInfo)))
            {
                return AccountPasswordDefinedInfo.CreateInfoFromSerializedString(data);
            }
            else if (foundType.Equals(typeof(AccountLinkedToExternalLoginProviderInfo)))
            {
                return AccountLinkedToExternalLoginProviderInfo.CreateInfoFromSerializedString(data);
            }
            else if (foundType.Equals(typeof(ChannelContactOwnerInfo)))
            {
                return ChannelContactOwnerInfo.CreateInfoFromSerializedString(data);
            }
            // Reached when the name resolves to a type outside this list, including
            // NotificationInfo itself, so the base class is never built by this factory.
            return null;
        }
    }
    #endregion
}
