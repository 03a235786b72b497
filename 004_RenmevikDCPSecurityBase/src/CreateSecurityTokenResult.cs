namespace Renmevik.DCPSecurity.Base;

using global::System;
using global::System.Collections.Generic;
using global::System.IO;
using global::System.Linq;
using global::System.Text;
using global::System.Threading.Tasks;
using global::System.Runtime.Serialization;
using global::System.ComponentModel;

/// <summary>
/// Result of a security-token request. The status travels twice: the enum under "os" and a raw int
/// under "osai". The enum property is computed from the int.
/// </summary>
[DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "CreateSecurityTokenResult")]
public class CreateSecurityTokenResult
{
    /// <summary>Security Tolen used to perform authentication of all DCP calls.</summary>
    [DataMember(Name = "st", IsRequired = true, Order = 1)]
    public Guid SecurityToken { get; set; }

    /// <summary>Operation Status</summary>
    [Obsolete("Use OperationStatusAsInt or helper OperationStatusFromInt")]
    [DataMember(Name = "os", IsRequired = true, Order = 1)]
    public CreateSecurityTokenOperationStatusEnum OperationStatus
    {
        // Derived from OperationStatusAsInt. Values 0 to 6 are cast directly, 7 maps to
        // ExternalLoginEmailIncorrectSyntax, and anything above 7 becomes TokenInvalid, e.g. 9
        // gives TokenInvalid. Negative ints are cast unchanged.
        get
        {
            if (this.OperationStatusAsInt > 6)
            {
                if (this.OperationStatusAsInt == 7)
                {
                    return CreateSecurityTokenOperationStatusEnum.ExternalLoginEmailIncorrectSyntax;
                }
                return CreateSecurityTokenOperationStatusEnum.TokenInvalid;
            }
            else
            {
                return (CreateSecurityTokenOperationStatusEnum)this.OperationStatusAsInt;
            }
        }
        // The setter does nothing, so an incoming "os" value is discarded on read and only "osai"
        // determines the status.
        private set { } //required by DataMember.
    }

    /// <summary>
    /// Is set to true if the user is identified with a login/password account and not defined as an external login account.
    /// </summary>
    [DataMember(Name = "pd", IsRequired = false, Order = 2)]
    public bool IsPasswordDefined { get; set; }

    /// <summary>The username of the renmevik user. This is defined only in case of successfull external login.</summary>
    [DataMember(Name = "un", IsRequired = false, Order = 2)]
    public string UserName { get; set; }

    /// <summary>Automatic login id to be used when using DCP logon control. </summary>
    /// <remarks>Save this in your settings and setup DCP to use this upon next usage.</remarks>
    [DataMember(Name = "al", IsRequired = false, Order = 2)]
    public string AutomaticLoginId { get; set; }

    /// <summary>
    /// Order 3 places this element after the Order 1 and 2 members. It is optional, so a message
    /// without it leaves the int at 0.
    /// </summary>
    [DataMember(Name = "osai", IsRequired = false, Order = 3)]
    public int OperationStatusAsInt { get; set; }

    /// <summary>
    /// Returns the enum member whose numeric value equals OperationStatusAsInt, or TokenInvalid
    /// when no member has that value.
    /// </summary>
    public CreateSecurityTokenOperationStatusEnum OperationStatusFromInt
    {
        get
        {
            foreach (int currentValue in Enum.GetValues(typeof(CreateSecurityTokenOperationStatusEnum)))
            {
                if (currentValue.Equals(this.OperationStatusAsInt))
                {
                    return (CreateSecurityTokenOperationStatusEnum)currentValue;
                }
            }
            return CreateSecurityTokenOperationStatusEnum.TokenInvalid;
        }
    }

    /// <summary>
    /// Same Base64-plus-XML format as WriteToSerializedString. Malformed input throws instead of
    /// returning null.
    /// </summary>
    public static CreateSecurityTokenResult CreateFromSerializedString(string data)
    {
        // Perform the Base64 decoding
        byte[] encodedData = Convert.FromBase64String(data);

        using (MemoryStream ms = new MemoryStream(encodedData))
        {
            DataContractSerializer ser = new DataContractSerializer(typeof(CreateSecurityTokenResult));
            CreateSecurityTokenResult obj = (CreateSecurityTokenResult)ser.ReadObject(ms);
            return obj;
        }
    }

    /// <summary>
    /// Writes "os" from the getter, so the emitted enum always agrees with "osai".
    /// </summary>
    public string WriteToSerializedString()
    {
        using (MemoryStream ms = new MemoryStream())
        {
            DataContractSerializer ser = new DataContractSerializer(typeof(CreateSecurityTokenResult));
            ser.WriteObject(ms, this);
            byte[] bufStream = ms.ToArray();
            return Convert.ToBase64String(bufStream);
        }
    }
}
