using System.Xml.Linq;
using VelraTix.Altatec.Entities;

namespace VelraTix.Altatec.Messaging.Patient;

/// <summary>
/// Parser for the GetMatchedPatient reply: each matched <c>Patient</c> with its registration
/// fields and, when present, its <c>CurrentStatus</c> (Code, StatusDate, PatientType).
/// </summary>
internal static class PatientMatchedResponse
{
    internal static IReadOnlyList<AltatecPatientMatch> Parse(string xml) =>
        XDocument.Parse(xml).Descendants().Where(e => e.Name.LocalName == "Patient")
            .Select(p => (Element: p, Id: int.TryParse(GetPatientDemographicsResponse.Text(p, "DBID"), out var id) ? id : 0))
            .Where(p => p.Id > 0)
            .Select(p => new AltatecPatientMatch(
                GetPatientDemographicsResponse.ReadPatient(p.Element, p.Id),
                GetPatientDemographicsResponse.Child(p.Element, "CurrentStatus") is { } status
                    ? new PatientStatus(
                        int.TryParse(GetPatientDemographicsResponse.Text(status, "Code"), out var code) ? code : null,
                        GetPatientDemographicsResponse.Child(status, "StatusDate")?.Value,
                        int.TryParse(GetPatientDemographicsResponse.Text(status, "PatientType"), out var type) ? type : null)
                    : null))
            .ToList();
}
