namespace Renmevik.DCPSecurity.Base;

using global::System;
using global::System.Collections.Generic;
using global::System.IO;
using global::System.Linq;
using global::System.Text;
using global::System.Threading.Tasks;
using global::System.Runtime.Serialization;

/// <summary>
/// External-login credentials, sent in place of a password. They can round-trip through a Base64
/// string.
/// </summary>
[DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "ExternalLoginInfo")]
public class ExternalLoginInfo
{
    /// <summary>An enumerated string identifying the provider of the external login user</summary>
    /// <remarks><para>Today the supported values are: <b>"Intuit", "Facebook", "Google", "LiveID", "Yahoo", "VK", "SAMSUNG"</b></para>
    /// <para>Comparison is case insensitive.</para></remarks>
    [DataMember(Name = "pn", IsRequired = true, Order = 1)]
    public ExternalLoginProviderEnum ProviderName { get; set; }

    /// <summary>A unique ID providing the provider for this user</summary>
    [DataMember(Name = "ui", IsRequired = true, Order = 1)]
    public string UserId { get; set; }

    /// <summary>The e-mail address of this user on the external login provider's site</summary>
    [DataMember(Name = "ue", IsRequired = true, Order = 1)]
    public string UserEmail { get; set; }

    /// <summary>
    /// Client App Info for identifying your client app version.
    /// </summary>
    [DataMember(Name = "cai", IsRequired = false, Order = 1)]
    public ClientAppInfo ClientAppInfo { get; set; }

    /// <summary>A dictionnary for additional optional information to post</summary>
    /// <remarks>
    ///<para>When using external login with Renmevik users, there are sometimes additional exchanges of data to be done, such as the full name of the user, or an additional verification... you may pass them here. Note that some values are predefined but this doesn't force your implementation to use them.</para>
    ///<para>Well known key identifier values are:</para>
    ///<list type="bullet">
    ///<item><description><b>"login_email"</b> This key identifies the e-mail provided by the external authority, for instance a secondary, reversed, or appended one. The usage is for cases where you want to presume that the identifying e-mail is the login_email if the identified user doesn't specify one himself.</description></item>
    ///<item><description><b>"full_name"</b> The fully identified name of the user. You could use this to fill a shorter Renmevik' account name (default length: 20) if you don't have the information. You may also ask the user to confirm or enter a different name.</description></item>
    ///<item><description><b>"confirmed_email"</b> The confirmed_email key identifies a second exchange with the external authority where the user's consent is checked agains a unique identifier provided by via this key. If this second exchange doesn't validate the identified user's identity, then the external login fails with status ExternalLoginUnauthorized.</description></item>
    ///</list>
    ///</remarks>
    [DataMember(Name = "ed", IsRequired = false, Order = 2)]
    public IDictionary<string, string> ExtraData { get; set; }

    /// <summary>
    /// Decodes Base64 and then reads DataContractSerializer XML; malformed input throws.
    /// </summary>
    public static ExternalLoginInfo CreateFromSerializedString(string data)
    {
        // Perform the Base64 decoding
        byte[] encodedData = Convert.FromBase64String(data);

        using (MemoryStream ms = new MemoryStream(encodedData))
        {
            DataContractSerializer ser = new DataContractSerializer(typeof(ExternalLoginInfo));
            ExternalLoginInfo obj = (ExternalLoginInfo)ser.ReadObject(ms);
            return obj;
        }
    }

    /// <summary>
    /// Inverse of CreateFromSerializedString.
    /// </summary>
    public string WriteToSerializedString()
    {
        using (MemoryStream ms = new MemoryStream())
        {
            DataContractSerializer ser = new DataContractSerializer(typeof(ExternalLoginInfo));
            ser.WriteObject(ms, this);
            byte[] bufStream = ms.ToArray();
            return Convert.ToBase64String(bufStream);
        }
    }

    /// <summary>
    /// Returns null for a value that is not a defined member of the enum.
    /// </summary>
    public static string GetStringFromEnum(ExternalLoginProviderEnum provider)
    {
        return Enum.GetName(typeof(ExternalLoginProviderEnum), provider);
    }

    /// <summary>
    /// Parsing is case-insensitive here because ignoreCase is true. Unknown text gives null. Numeric
    /// strings also parse, even ones that match no named member.
    /// </summary>
    public static ExternalLoginProviderEnum? GetEnumFromString(string providerString)
    {
        ExternalLoginProviderEnum providerEnum;
        if (Enum.TryParse(providerString, true, out providerEnum))
        {
            return providerEnum;
        }
        return null;
    }
}
