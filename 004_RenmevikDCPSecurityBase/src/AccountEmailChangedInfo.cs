/*
 * Carries the data for an account email change notice and converts it to and from one line of
 * text. WriteToSerializedString writes the object as data-contract XML and Base64-encodes it, and
 * CreateInfoFromSerializedString reverses both steps. DumpInfo builds a one-line log text and adds
 * the inherited URL and warning fields only when asked.
 */
namespace Renmevik.DCPSecurity.Base
{
  using System;
  using System.IO;
  using System.Linq;
  using System.Runtime.Serialization;
  using System.Text;

  /// <summary>
  /// The contract Name and Namespace form the XML root that CreateInfoFromSerializedString expects,
  /// so a string written under other values fails in ReadObject.
  /// </summary>
  [DataContract(Namespace = "http://www.renmevik.com/2018/PlatformServices2018", Name = "AccountEmailChangedInfo")]
  public class AccountEmailChangedInfo : NotificationInfo
  {
    #region Constructors

    /// <summary>
    /// DataContractSerializer does not run constructors when reading, so deserialization works even
    /// though no parameterless constructor exists.
    /// </summary>
    public AccountEmailChangedInfo(string emailAddress)
    {
      EmailAddress = emailAddress;
    }

    #endregion Constructors

    #region Public Properties

    [DataMember]
    public string EmailAddress { get; set; }

    [DataMember]
    public string LoginUrl { get; set; }

    [DataMember]
    public string ContactRenmevikUrl { get; set; }

    #endregion Public Properties

    #region Public Methods

    /// <summary>
    /// String.Format renders a null property as empty text, so an unset URL shows as nothing after
    /// its equals sign.
    /// </summary>
    public string DumpInfo(bool fullDump)
    {
      StringBuilder dump = new StringBuilder();
      dump.Append("AccountEmailChangedInfo");
      dump.AppendFormat(", CustomerAccountId = {0}", CustomerAccountId);
      dump.AppendFormat(", OldEmailAddress = {0}", EmailAddress);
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
    #endregion Public Methods

    #region Public Methods

    public static AccountEmailChangedInfo CreateInfoFromSerializedString(string data)
    {
      // Serialized to base64 to remove EOLs
      var bytesArray = Convert.FromBase64String(data);

      using (MemoryStream serviceInfoStream = new MemoryStream(bytesArray))
      {
        DataContractSerializer serializer = new DataContractSerializer(typeof(AccountEmailChangedInfo));
        // Invalid Base64 throws FormatException before this point, and XML with another root
        // throws SerializationException here.
        return (AccountEmailChangedInfo)serializer.ReadObject(serviceInfoStream);
      }
    }

    public string WriteToSerializedString()
    {
      using (MemoryStream stream = new MemoryStream())
      {
        DataContractSerializer serializer = new DataContractSerializer(typeof(AccountEmailChangedInfo));
        serializer.WriteObject(stream, this);

        // We serialize to base64 to remove EOLs (see base64 format: https://en.wikipedia.org/wiki/Base64)
        var bytesArray = stream.ToArray();
        return Convert.ToBase64String(bytesArray);
      }
    }

    #endregion Public Methods
  }
}
