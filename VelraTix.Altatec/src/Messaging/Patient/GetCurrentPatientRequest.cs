using System.Xml.Serialization;

namespace VelraTix.Altatec.Messaging.Patient;

/// <summary>
/// Frame-channel request for the patient open in the ALTATEC client.
/// </summary>
public sealed class GetCurrentPatientRequest : AltatecMessage<GetCurrentPatientRequest>
{
    protected override string XmlRoot => "GetCurrentPatient";

    [XmlElement("APIVersion")]
    public string ApiVersion { get; set; } = string.Empty;

    [XmlElement("ProductKey")]
    public string ProductKey { get; set; } = string.Empty;
}
