using System.Xml.Serialization;

namespace VelraTix.Altatec.Messaging.AutoLogon;

/// <summary>
/// Represents an ALTATEC Web SDK AutoLogon response.
/// Contains user information and security keys.
/// </summary>
public sealed class AutoLogonResponse : AltatecMessage<AutoLogonResponse>
{
    /// <summary>The root element name for the SOAP body.</summary>
    protected override string XmlRoot => "ExternalUserInformation";

    /// <summary>User information.</summary>
    [XmlElement("UserList")]
    public ExternalUserInfo? User { get; set; }

    /// <summary>Security keys for TP and CDB SDKs.</summary>
    [XmlArray("SecurityKeysList")]
    [XmlArrayItem("SecurityKey")]
    public List<string> SecurityKeys { get; set; } = [];
}

/// <summary>
/// Represents user information in the AutoLogon response.
/// </summary>
public sealed class ExternalUserInfo
{
    /// <summary>User login name.</summary>
    [XmlElement("UserLoginName")]
    public string? UserLoginName { get; set; }

    /// <summary>User In Role ID.</summary>
    [XmlElement("UserInRoleId")]
    public int UserInRoleId { get; set; }

    /// <summary>Role profile ID.</summary>
    [XmlElement("UserInRoleRoleProfileId")]
    public int UserInRoleRoleProfileId { get; set; }

    /// <summary>User In Role GUID.</summary>
    [XmlElement("UserInRoleGuid")]
    public string? UserInRoleGuid { get; set; }

    /// <summary>User display name.</summary>
    [XmlElement("UserDisplayName")]
    public string? UserDisplayName { get; set; }
}
