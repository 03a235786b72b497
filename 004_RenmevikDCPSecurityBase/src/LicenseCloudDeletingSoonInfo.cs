/*
 * Carries the data for a notice that a license's cloud content will be deleted when its grace
 * period ends, and converts it to and from one line of Base64 data-contract XML. DumpInfo always
 * writes the license name, end date and renew link, and adds the inherited URLs and warning only
 * on a full dump.
 */
namespace Renmevik.DCPSecurity.Base
{
  using System;
  using System.IO;
  using System.Linq;
  using System.Runtime.Serialization;
  using System.Text;

  [DataContract(Namespace = "http://www.renmevik.com/2018/PlatformServices2018", Name = "LicenseCloudDeletingSoonInfo")]
  public class LicenseCloudDeletingSoonInfo : NotificationInfo
  {
    #region Public Properties

    [DataMember]
    public string LicenseTypeName { get; set; }

    /// <summary>
    /// DataContractSerializer writes the DateTime together with its Kind, so a UTC value read back
    /// is still UTC.
    /// </summary>
    [DataMember]
    public DateTime GracePeriodEndDate { get; set; }

    [DataMember]
    public string RenewMyRenmevikUrl { get; set; }

    #endregion Public Properties

    #region Public Methods

    public string DumpInfo(bool fullDump)
    {
      StringBuilder dump = new StringBuilder();
      dump.Append("LicenseCloudDeletingSoonInfo");
      dump.AppendFormat(", CustomerAccountId = {0}", CustomerAccountId);
      dump.AppendFormat(", LicenseTypeName = {0}", LicenseTypeName);
      // The value is formatted with the current culture and is not converted, so it must already
      // hold UTC for the label to be true.
      dump.AppendFormat(", GracePeriodEndDate = {0} (UTC time)", GracePeriodEndDate);
      dump.AppendFormat(", RenewMyRenmevikUrl = {0}", RenewMyRenmevikUrl);
      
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
    /// Throws FormatException for text that is not Base64, and SerializationException when the XML
    /// root is not this contract.
    /// </summary>
    public static LicenseCloudDeletingSoonInfo CreateInfoFromSerializedString(string data)
    {
      // Serialized to base64 to remove EOLs
      var bytesArray = Convert.FromBase64String(data);

      using (MemoryStream serviceInfoStream = new MemoryStream(bytesArray))
      {
        DataContractSerializer serializer = new DataContractSerializer(typeof(LicenseCloudDeletingSoonInfo));
        return (LicenseCloudDeletingSoonInfo)serializer.ReadObject(serviceInfoStream);
      }
    }

    public string WriteToSerializedString()
    {
      using (MemoryStream stream = new MemoryStream())
      {
        DataContractSerializer serializer = new DataContractSerializer(typeof(LicenseCloudDeletingSoonInfo));
        serializer.WriteObject(stream, this);

        // We serialize to base64 to remove EOLs (see base64 format: https://en.wikipedia.org/wiki/Base64)
        var bytesArray = stream.ToArray();
        return Convert.ToBase64String(bytesArray);
      }
    }

    #endregion Public Methods
  }
}
