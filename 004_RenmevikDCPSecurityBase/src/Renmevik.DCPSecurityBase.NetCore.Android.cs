namespace Renmevik.DCPSecurity.Base;

using global::System;
using global::System.Collections.Generic;
using global::System.IO;
using global::System.Linq;
using global::System.Text;
using global::System.Threading.Tasks;
using global::System.Runtime.Serialization;

/// <summary>
/// Result of the create-account call; it can round-trip through a Base64 string via the two helpers
/// below.
/// </summary>
[DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "CreateAccountResult")]
public class CreateAccountResult
{
    /// <summary>
    /// Using the Create Account call allows users to obtain a security token that will identify them within the services.
    /// </summary>
    /// <remarks>The same operation will be used for regular account creation as well as external login account creation</remarks>
    [DataMember(Name = "st", IsRequired = true, Order = 1)]
    public Guid SecurityToken { get; set; }

    /// <summary>Operation Status</summary>
    [DataMember(Name = "os", IsRequired = true, Order = 1)]
    public CreateAccountOperationStatusEnum OperationStatus { get; set; }

    /// <summary>
    /// Is set to true if someone already connected with one of your external login user has already defined a login/password account to provide access to his/her user account.
    /// </summary>
    /// <remarks>If the user has already defined a login account and want to have access to his account with his external login, he will be required to enter his login/password credentials instead of only the security token. Login will then result in a new security token.</remarks>
    [DataMember(Name = "pd", IsRequired = false, Order = 2)]
    public bool IsPasswordDefined { get; set; }

    /// <summary>
    /// Is set to true if this user is only defined with an external login.
    /// </summary>
    /// <remarks>You may be interested in this information in the case where you want to prevent this user from distributing content under his external login. You may what in force him to associate also a login/password account first.</remarks>
    [DataMember(Name = "el", IsRequired = false, Order = 2)]
    public bool IsExternalLoginAvailable { get; set; }


    /// <summary>The username of the renmevik user. This is defined only in case of successfull external login.</summary>
    [DataMember(Name = "un", IsRequired = false, Order = 2)]
    public string UserName { get; set; }

    /// <summary>Automatic login id to be used when using DCP logon control. </summary>
    /// <remarks>Save this in your settings and setup DCP to use this upon next usage.</remarks>
    [DataMember(Name = "al", IsRequired = false, Order = 2)]
    public string AutomaticLoginId { get; set; }


    /// <summary>
    /// Decodes Base64 and then reads DataContractSerializer XML. Bad Base64 throws FormatException,
    /// and XML that does not match this contract throws SerializationException.
    /// </summary>
    public static CreateAccountResult CreateFromSerializedString(string data)
    {
        // Perform the Base64 decoding
        byte[] encodedData = Convert.FromBase64String(data);

        using (MemoryStream ms = new MemoryStream(encodedData))
        {
            DataContractSerializer ser = new DataContractSerializer(typeof(CreateAccountResult));
            // ReadObject expects the element order the contract writes (Order first, then name
            // alphabetically), so changing an Order value or a member name breaks strings already
            // stored.
            CreateAccountResult obj = (CreateAccountResult)ser.ReadObject(ms);
            return obj;
        }
    }

    /// <summary>
    /// Inverse of CreateFromSerializedString: writes the serializer's XML as bytes, then encodes
    /// those bytes as Base64.
    /// </summary>
    public string WriteToSerializedString()
    {
        using (MemoryStream ms = new MemoryStream())
        {
            DataContractSerializer ser = new DataContractSerializer(typeof(CreateAccountResult));
            ser.WriteObject(ms, this);
            byte[] bufStream = ms.ToArray();
            return Convert.ToBase64String(bufStream);
        }
    }
}
