/*
 * Carries the plan, price and payment details sent when a recurring license changes, and converts
 * them to and from one Base64 line of data-contract XML. DumpInfo logs every plan and transaction
 * field; the welcome link, inherited URLs and warning appear only on a full dump. It has the same
 * fields as LicenseRecurringStartedInfo plus WelcomeUrl.
 */
namespace Renmevik.DCPSecurity.Base
{
  using System;
  using System.IO;
  using System.Linq;
  using System.Runtime.Serialization;
  using System.Text;

  [DataContract(Namespace = "http://www.renmevik.com/2018/PlatformServices2018", Name = "LicenseRecurringChangedInfo")]
  public class LicenseRecurringChangedInfo : NotificationInfo
  {
    #region Public Properties

    [DataMember]
    public string LicenseTypeName { get; set; }

    [DataMember]
    public int PlanValidityInMonth { get; set; }

    /// <summary>
    /// decimal keeps prices exact, so 9.99 is written and read back as 9.99 without binary
    /// rounding.
    /// </summary>
    [DataMember]
    public decimal PlanPrice { get; set; }

    [DataMember]
    public string PlanCurrency { get; set; }

    [DataMember]
    public decimal OrderPrice { get; set; }

    /// <summary>
    /// An int percent. Nothing here ties it to PlanPrice and OrderPrice, so the three values are
    /// stored exactly as given.
    /// </summary>
    [DataMember]
    public int PercentDiscount { get; set; }

    /// <summary>
    /// This is a long, so transaction numbers above int.MaxValue (2,147,483,647) fit.
    /// </summary>
    [DataMember]
    public long TransactionId { get; set; }

    [DataMember]
    public DateTime TransactionDate { get; set; }

    [DataMember]
    public string PaymentMethod { get; set; }

    [DataMember]
    public DateTime RenewalDate { get; set; }

    [DataMember]
    public string WelcomeUrl { get; set; }

    #endregion Public Properties

    #region Public Methods

    public string DumpInfo(bool fullDump)
    {
      StringBuilder dump = new StringBuilder();
      dump.Append("LicenseRecurringChangedInfo");
      dump.AppendFormat(", CustomerAccountId = {0}", CustomerAccountId);
      dump.AppendFormat(", LicenseTypeName = {0}", LicenseTypeName);
      dump.AppendFormat(", PlanValidityInMonth = {0}", PlanValidityInMonth);
      // Decimal and DateTime values are formatted with the current culture, so 9.99 may print as
      // 9,99 under a culture that uses a comma separator.
      dump.AppendFormat(", PlanPrice = {0}", PlanPrice);
      dump.AppendFormat(", PlanCurrency = {0}", PlanCurrency);
      dump.AppendFormat(", OrderPrice = {0}", OrderPrice);
      dump.AppendFormat(", PercentDiscount = {0}", PercentDiscount);
      dump.AppendFormat(", TransactionId = {0}", TransactionId);
      dump.AppendFormat(", TransactionDate = {0} (UTC time)", TransactionDate);
      dump.AppendFormat(", PaymentMethod = {0}", PaymentMethod);
      // Both dates are printed as stored, so callers must set them in UTC for the label to hold.
      dump.AppendFormat(", RenewalDate = {0} (UTC time)", RenewalDate);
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
    #endregion Public Methods

    #region Public Methods

    public static LicenseRecurringChangedInfo CreateInfoFromSerializedString(string data)
    {
      // Serialized to base64 to remove EOLs
      var bytesArray = Convert.FromBase64String(data);

      using (MemoryStream serviceInfoStream = new MemoryStream(bytesArray))
      {
        DataContractSerializer serializer = new DataContractSerializer(typeof(LicenseRecurringChangedInfo));
        return (LicenseRecurringChangedInfo)serializer.ReadObject(serviceInfoStream);
      }
    }

    public string WriteToSerializedString()
    {
      using (MemoryStream stream = new MemoryStream())
      {
        DataContractSerializer serializer = new DataContractSerializer(typeof(LicenseRecurringChangedInfo));
        // By default DataContractSerializer writes members in alphabetical order, so the element
        // order in the XML does not follow the declaration order here.
        serializer.WriteObject(stream, this);

        // We serialize to base64 to remove EOLs (see base64 format: https://en.wikipedia.org/wiki/Base64)
        var bytesArray = stream.ToArray();
        return Convert.ToBase64String(bytesArray);
      }
    }

    #endregion Public Methods
  }
}
