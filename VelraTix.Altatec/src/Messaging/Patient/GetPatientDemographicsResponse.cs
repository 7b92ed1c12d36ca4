using System.Xml.Linq;
using VelraTix.Altatec.Entities;

namespace VelraTix.Altatec.Messaging.Patient;

/// <summary>
/// Parser for the GetPatientDemographics reply: the medical record's <c>Registration</c> element.
/// Elements are matched by local name, whatever namespace the record uses.
/// </summary>
internal static class GetPatientDemographicsResponse
{
    internal static AltatecPatient? Parse(string xml, int patientId)
    {
        var registration = XDocument.Parse(xml).Descendants().FirstOrDefault(e => e.Name.LocalName == "Registration");
        return registration is null ? null : ReadPatient(registration, patientId);
    }

    /// <summary>
    /// Reads one patient from a Registration-shaped element; the first of FirstNames is the first
    /// name and the rest are middle names.
    /// </summary>
    internal static AltatecPatient ReadPatient(XElement registration, int dbId)
    {
        var names = Text(registration, "FirstNames").Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        var address = Child(registration, "Address");
        return new AltatecPatient
        {
            DbId = dbId,
            NhsNumber = Text(registration, "NhsNumber"),
            FirstName = names.Length > 0 ? names[0] : string.Empty,
            MiddleNames = names.Length > 1 ? names[1] : null,
            LastName = Text(registration, "FamilyName"),
            Title = NullIfEmpty(Text(registration, "Title")),
            DateOfBirth = Text(registration, "DateOfBirth"),
            Sex = Text(registration, "Sex"),
            Email = NullIfEmpty(Text(registration, "Email")),
            Mobile = NullIfEmpty(Text(registration, "Mobile")),
            HomeTelephone = NullIfEmpty(Text(registration, "HomeTelephone")),
            Address = address is null ? null : new PatientAddress(
                Text(address, "HouseNameFlat"), Text(address, "Street"), Text(address, "Town"), Text(address, "PostCode")),
        };
    }

    internal static XElement? Child(XElement parent, string name) =>
        parent.Elements().FirstOrDefault(e => e.Name.LocalName == name);

    internal static string Text(XElement parent, string name) => Child(parent, name)?.Value.Trim() ?? string.Empty;

    private static string? NullIfEmpty(string value) => string.IsNullOrWhiteSpace(value) ? null : value;
}
