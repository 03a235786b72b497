/*
 * Carries a message that one account sends to a channel owner, together with the owner's email,
 * the channel name and a notification language. It moves through the same Base64 data-contract
 * round trip as the other notification types. DumpInfo leaves the message text out of the short
 * form and adds it, with the inherited URLs and warning, only on a full dump.
 */
namespace Renmevik.DCPSecurity.Base
{
  using System;
  using System.IO;
  using System.Linq;
  using System.Runtime.Serialization;
  using System.Text;

  [DataContract(Namespace = "http://www.renmevik.com/2018/PlatformServices2018", Name = "ChannelContactOwnerInfo")]
  public class ChannelContactOwnerInfo : NotificationInfo
  {
    #region Public Properties

    [DataMember]
    public string ChannelOwnerMemberEmail { get; set; }

    [DataMember]
    public int SenderAccountId { get; set; } // ie this is the id of the person who is sending a message to the owner

    [DataMember]
    public string ChannelName { get; set; }

    [DataMember]
    public string Message { get; set; }

    /// <summary>
    /// This is kept as a plain string; no format is checked here.
    /// </summary>
    [DataMember]
    public string NotificationLanguage { get; set; }

    #endregion Public Properties

    #region Public Methods

    /// <summary>
    /// A short dump logs who wrote to whom about which channel, without the free-text message; pass
    /// true to include it.
    /// </summary>
    public string DumpInfo(bool fullDump)
    {
      StringBuilder dump = new StringBuilder();
      dump.Append("ChannelContactOwnerInfo");
      dump.AppendFormat(", CustomerAccountId (i.e. owner) = {0}", CustomerAccountId);
      dump.AppendFormat(", ChannelOwnerMemberEmail = {0}", ChannelOwnerMemberEmail);
      dump.AppendFormat(", SenderAccountId = {0}", SenderAccountId);
      dump.AppendFormat(", ChannelName = {0}", ChannelName);
      dump.AppendFormat(", NotificationLanguage = {0}", NotificationLanguage);
      if (fullDump)
      {
        dump.AppendFormat(", Message = {0}", Message);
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
    /// Accepts only output of WriteToSerializedString on this type. The XML root must be
    /// ChannelContactOwnerInfo in the 2018 namespace, or ReadObject throws.
    /// </summary>
    public static ChannelContactOwnerInfo CreateInfoFromSerializedString(string data)
    {
      // Serialized to base64 to remove EOLs
      var bytesArray = Convert.FromBase64String(data);

      using (MemoryStream serviceInfoStream = new MemoryStream(bytesArray))
      {
        DataContractSerializer serializer = new DataContractSerializer(typeof(ChannelContactOwnerInfo));
        return (ChannelContactOwnerInfo)serializer.ReadObject(serviceInfoStream);
      }
    }

    public string WriteToSerializedString()
    {
      using (MemoryStream stream = new MemoryStream())
      {
        DataContractSerializer serializer = new DataContractSerializer(typeof(ChannelContactOwnerInfo));
        // WriteObject writes every DataMember property declared here, Message included, whatever
        // its length.
        serializer.WriteObject(stream, this);

        // We serialize to base64 to remove EOLs (see base64 format: https://en.wikipedia.org/wiki/Base64)
        var bytesArray = stream.ToArray();
        return Convert.ToBase64String(bytesArray);
      }
    }

    #endregion Public Methods
  }
}
