using System.Xml.Linq;
using VelraTix.Altatec.Entities;

namespace VelraTix.Altatec.Messaging.Patient;

/// <summary>
/// Parser for the patient-list replies (GetPatientSequence, GetChangedPatients,
/// GetChangedPatientsMR): one patient a <c>Patient</c> element, with its DBID and registration
/// fields. Patients without a positive DBID are skipped.
/// </summary>
internal static class PatientListResponse
{
    internal static IReadOnlyList<AltatecPatient> Parse(string xml) =>
        XDocument.Parse(xml).Descendants().Where(e => e.Name.LocalName == "Patient")
            .Select(p => (Element: p, Id: int.TryParse(GetPatientDemographicsResponse.Text(p, "DBID"), out var id) ? id : 0))
            .Where(p => p.Id > 0)
            .Select(p => GetPatientDemographicsResponse.ReadPatient(p.Element, p.Id))
            .ToList();
}
