using System.Xml.Serialization;

namespace VelraTix.Altatec.Messaging.Patient;

/// <summary>
/// Frame-channel reply to <see cref="GetCurrentPatientRequest"/>: the open patient's DBID, empty
/// when no patient is open, or an <c>Error</c>.
/// </summary>
public sealed class GetCurrentPatientResponse : AltatecMessage<GetCurrentPatientResponse>
{
    protected override string XmlRoot => "GetCurrentPatientResponse";

    [XmlElement("PatientID")]
    public string? PatientId { get; set; }

    [XmlElement("Error")]
    public string? Error { get; set; }

    public bool IsError => !string.IsNullOrWhiteSpace(Error);

    public string? ErrorDescription => Error;

    /// <summary>False when no patient is open: the id is absent, not a number, or not positive.</summary>
    public bool TryGetPatientId(out int patientId) =>
        int.TryParse(PatientId?.Trim(), out patientId) && patientId > 0;
}
