/*
 * Holds the links for a notice that an account password has been defined, using the same Base64
 * data-contract round trip as the other notification types. WriteToSerializedString produces one
 * line of text, and CreateInfoFromSerializedString rebuilds the object from it. DumpInfo appends
 * the inherited URLs and warning only when fullDump is true.
 */
namespace Renmevik.DCPSecurity.Base
{
  using System;
  using System.IO;
  using System.Linq;
  using System.Runtime.Serialization;
  using System.Text;

  /// <summary>
  /// The XML root is written as AccountPasswordDefinedInfo in this namespace, and ReadObject
  /// requires the same pair when reading it back.
  /// </summary>
  [DataContract(Namespace = "http://www.renmevik.com/2018/PlatformServices2018", Name = "AccountPasswordDefinedInfo")]
  public class AccountPasswordDefinedInfo : NotificationInfo
  {
    #region Public Properties

    [DataMember]
    public string LoginUrl { get; set; }

    [DataMember]
    public string ResetPasswordUrl { get; set; }

    #endregion Public Properties

    #region Public Methods

    /// <summary>
    /// Short-form example: CustomerAccountId 42 with no URLs set gives "AccountPasswordDefinedInfo,
    /// CustomerAccountId = 42, LoginUrl = , ResetPasswordUrl = ".
    /// </summary>
    public string DumpInfo(bool fullDump)
    {
      StringBuilder dump = new StringBuilder();
      dump.Append("AccountPasswordDefinedInfo");
      dump.AppendFormat(", CustomerAccountId = {0}", CustomerAccountId);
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
    #endregion Public Methods

    #region Public Methods

    public static AccountPasswordDefinedInfo CreateInfoFromSerializedString(string data)
    {
      // Serialized to base64 to remove EOLs
      var bytesArray = Convert.FromBase64String(data);

      // Reading starts at position 0 of the decoded bytes. An empty string decodes to zero bytes,
      // and ReadObject then throws.
      using (MemoryStream serviceInfoStream = new MemoryStream(bytesArray))
      {
        DataContractSerializer serializer = new DataContractSerializer(typeof(AccountPasswordDefinedInfo));
        return (AccountPasswordDefinedInfo)serializer.ReadObject(serviceInfoStream);
      }
    }

    public string WriteToSerializedString()
    {
      using (MemoryStream stream = new MemoryStream())
      {
        DataContractSerializer serializer = new DataContractSerializer(typeof(AccountPasswordDefinedInfo));
        serializer.WriteObject(stream, this);

        // We serialize to base64 to remove EOLs (see base64 format: https://en.wikipedia.org/wiki/Base64)
        var bytesArray = stream.ToArray();
        return Convert.ToBase64String(bytesArray);
      }
    }

    #endregion Public Methods
  }
}
