/*
 * Holds the links sent with an account password change notice and turns the object into a Base64
 * line of data-contract XML and back. DumpInfo gives a one-line log text; the inherited URLs and
 * warning appear only when fullDump is true.
 */
namespace Renmevik.DCPSecurity.Base
{
  using System;
  using System.IO;
  using System.Linq;
  using System.Runtime.Serialization;
  using System.Text;

  /// <summary>
  /// Name and Namespace fix the XML root name, so changing either stops
  /// CreateInfoFromSerializedString from reading strings written before the change.
  /// </summary>
  [DataContract(Namespace = "http://www.renmevik.com/2018/PlatformServices2018", Name = "AccountPasswordChangedInfo")]
  public class AccountPasswordChangedInfo : NotificationInfo
  {
    #region Public Properties

    [DataMember]
    public string LoginUrl { get; set; }

    [DataMember]
    public string ResetPasswordUrl { get; set; }

    #endregion Public Properties

    #region Public Methods

    public string DumpInfo(bool fullDump)
    {
      StringBuilder dump = new StringBuilder();
      dump.Append("AccountPasswordChangedInfo");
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

    /// <summary>
    /// This is the inverse of WriteToSerializedString: it decodes the Base64 to bytes, then reads
    /// the XML. Malformed Base64 throws FormatException, and a mismatched root throws
    /// SerializationException.
    /// </summary>
    public static AccountPasswordChangedInfo CreateInfoFromSerializedString(string data)
    {
      // Serialized to base64 to remove EOLs
      var bytesArray = Convert.FromBase64String(data);

      using (MemoryStream serviceInfoStream = new MemoryStream(bytesArray))
      {
        DataContractSerializer serializer = new DataContractSerializer(typeof(AccountPasswordChangedInfo));
        return (AccountPasswordChangedInfo)serializer.ReadObject(serviceInfoStream);
      }
    }

    public string WriteToSerializedString()
    {
      using (MemoryStream stream = new MemoryStream())
      {
        DataContractSerializer serializer = new DataContractSerializer(typeof(AccountPasswordChangedInfo));
        // MemoryStream.ToArray copies the whole buffer whatever the stream position is, so no
        // rewind is needed after writing.
        serializer.WriteObject(stream, this);

        // We serialize to base64 to remove EOLs (see base64 format: https://en.wikipedia.org/wiki/Base64)
        var bytesArray = stream.ToArray();
        return Convert.ToBase64String(bytesArray);
      }
    }

    #endregion Public Methods
  }
}
