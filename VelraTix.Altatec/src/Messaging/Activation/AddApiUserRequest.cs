/*
 * Builds the AddAPIUser call. Its properties become child elements under a PatientAPI root, and
 * the interop layer gets the method name and the payload text (the ToString result) through
 * IAltatecInteropRequest.
 */
using System.Xml.Serialization;
using VelraTix.Altatec.Messaging;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Activation;

/// <summary>
/// AddAPIUser request — register an API user with ALTATEC.
/// </summary>
public sealed class AddApiUserRequest : AltatecMessage<AddApiUserRequest>, IAltatecInteropRequest
{
    protected override string XmlRoot => "PatientAPI";
    /// <summary>
    /// These are explicit interface members, so MethodName and Content can be reached only through
    /// an IAltatecInteropRequest reference, not through the class.
    /// </summary>
    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.AddAPIUser";
    string IAltatecInteropRequest.Content => ToString();

    [XmlElement("UserInRoleId")]
    public int UserInRoleId { get; set; }

    [XmlElement("username")]
    public string Username { get; set; } = string.Empty;

    [XmlElement("password")]
    public string Password { get; set; } = string.Empty;

    [XmlElement("cdb")]
    public string Cdb { get; set; } = string.Empty;

    /// <summary>
    /// This is the literal string "true" unless a caller assigns other text.
    /// </summary>
    [XmlElement("AutoLogon")]
    public string AutoLogon { get; set; } = "true";

    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}
