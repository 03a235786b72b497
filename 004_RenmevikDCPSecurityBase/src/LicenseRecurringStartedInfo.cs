/*
 * Carries the plan, price, payment and renewal details for a notice that a recurring license has
 * started, and round-trips them through data-contract XML encoded as a single Base64 line.
 * DumpInfo always logs the plan and transaction fields, and adds the inherited URLs and warning
 * only on a full dump.
 */
namespace Renmevik.DCPSecurity.Base
{
  using System;
  using System.IO;
  using System.Linq;
  using System.Runtime.Serialization;
  using System.Text;

  /// <summary>
  /// The contract name and namespace must match between writer and reader. A string produced by
  /// LicenseRecurringChangedInfo fails here because its root name differs.
  /// </summary>
  [DataContract(Namespace = "http://www.renmevik.com/2018/PlatformServices2018", Name = "LicenseRecurringStartedInfo")]
  public class LicenseRecurringStartedInfo : NotificationInfo
  {
    #region Public Properties

    [DataMember]
    public string LicenseTypeName { get; set; }

    [DataMember]
    public int PlanValidityInMonth { get; set; }

    [DataMember]
    public decimal PlanPrice { get; set; }

    [DataMember]
    public string PlanCurrency { get; set; }

    [DataMember]
    public decimal OrderPrice { get; set; }

    [DataMember]
    public int PercentDiscount { get; set; }

    /// <summary>
    /// TransactionId is a long, so a value such as 3,000,000,000 exceeds int range but is still
    /// stored and dumped as is.
    /// </summary>
    [DataMember]
    public long TransactionId { get; set; }

    [DataMember]
    public DateTime TransactionDate { get; set; }

    [DataMember]
    public string PaymentMethod { get; set; }

    /// <summary>
    /// A default DateTime is year 1, and DataContractSerializer writes and reads it like any other
    /// date, so an unset renewal date survives the round trip.
    /// </summary>
    [DataMember]
    public DateTime RenewalDate { get; set; }

    #endregion Public Properties

    #region Public Methods

    public string DumpInfo(bool fullDump)
    {
      StringBuilder dump = new StringBuilder();
      dump.Append("LicenseRecurringStartedInfo");
      dump.AppendFormat(", CustomerAccountId = {0}", CustomerAccountId);
      dump.AppendFormat(", LicenseTypeName = {0}", LicenseTypeName);
      dump.AppendFormat(", PlanValidityInMonth = {0}", PlanValidityInMonth);
      dump.AppendFormat(", PlanPrice = {0}", PlanPrice);
      dump.AppendFormat(", PlanCurrency = {0}", PlanCurrency);
      dump.AppendFormat(", OrderPrice = {0}", OrderPrice);
      dump.AppendFormat(", PercentDiscount = {0}", PercentDiscount);
      dump.AppendFormat(", TransactionId = {0}", TransactionId);
      // The dump computes nothing: RenewalDate is printed as stored and is not derived from
      // TransactionDate and PlanValidityInMonth.
      dump.AppendFormat(", TransactionDate = {0} (UTC time)", TransactionDate);
      dump.AppendFormat(", PaymentMethod = {0}", PaymentMethod);
      dump.AppendFormat(", RenewalDate = {0} (UTC time)", RenewalDate);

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
    /// Convert.FromBase64String ignores whitespace but throws FormatException on any other
    /// character outside the Base64 alphabet.
    /// </summary>
    public static LicenseRecurringStartedInfo CreateInfoFromSerializedString(string data)
    {
      // Serialized to base64 to remove EOLs
      var bytesArray = Convert.FromBase64String(data);

      using (MemoryStream serviceInfoStream = new MemoryStream(bytesArray))
      {
        DataContractSerializer serializer = new DataContractSerializer(typeof(LicenseRecurringStartedInfo));
        return (LicenseRecurringStartedInfo)serializer.ReadObject(serviceInfoStream);
      }
    }

    public string WriteToSerializedString()
    {
      using (MemoryStream stream = new MemoryStream())
      {
        DataContractSerializer serializer = new DataContractSerializer(typeof(LicenseRecurringStartedInfo));
        serializer.WriteObject(stream, this);

        // We serialize to base64 to remove EOLs (see base64 format: https://en.wikipedia.org/wiki/Base64)
        var bytesArray = stream.ToArray();
        return Convert.ToBase64String(bytesArray);
      }
    }

    #endregion Public Methods
  }
}
