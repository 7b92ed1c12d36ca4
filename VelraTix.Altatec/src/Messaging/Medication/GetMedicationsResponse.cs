using System.Xml.Linq;
using VelraTix.Altatec.Entities;

namespace VelraTix.Altatec.Messaging.Medication;

/// <summary>
/// Parses every MedicationIssue element of the response into a medication record,
/// skipping issues without a DrugDescription. Throws a FormatException when the XML cannot be read.
/// </summary>
internal static class GetMedicationsResponse
{
    internal static IReadOnlyList<AltatecMedication> Parse(string xml)
    {
        try
        {
            // Any parse failure is caught below and rethrown as a FormatException, so callers can
            // tell malformed XML from no issues.
            var doc = XDocument.Parse(xml);
            XNamespace ns = doc.Root?.GetDefaultNamespace() ?? XNamespace.None;
            var issues = new List<AltatecMedication>();

            // Descendants finds MedicationIssue at any depth, not only under a particular list
            // element.
            foreach (var issue in doc.Descendants(ns + "MedicationIssue"))
            {
                var name = issue.Element(ns + "DrugDescription")?.Value;
                if (string.IsNullOrWhiteSpace(name))
                {
                    continue;
                }
                issues.Add(new AltatecMedication
                {
                    Name = name,
                    DateLastIssued = DateTime.TryParseExact(
                        issue.Element(ns + "LastIssueDate")?.Value,
                        "dd/MM/yyyy",
                        System.Globalization.CultureInfo.InvariantCulture,
                        System.Globalization.DateTimeStyles.None,
                        out var d) ? d : null,
                    DurationDays = double.TryParse(issue.Element(ns + "DurationInDays")?.Value, out var days) ? days : null,
                });
            }
            return issues;
        }
        catch (Exception ex)
        {
            throw new FormatException("The medication response could not be parsed.", ex);
        }
    }
}
