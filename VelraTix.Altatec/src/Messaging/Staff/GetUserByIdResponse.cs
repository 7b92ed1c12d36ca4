using System.Xml.Linq;
using VelraTix.Altatec.Entities;

namespace VelraTix.Altatec.Messaging.Staff;

/// <summary>
/// Parser for the StaffAdmin.GetUserByID reply: the first <c>User</c> element, read the same way
/// as the users of the GetOrganisation reply. Null when the reply holds no user.
/// </summary>
internal static class GetUserByIdResponse
{
    internal static AltatecStaff? Parse(string xml)
    {
        var user = XDocument.Parse(xml).Descendants().FirstOrDefault(e => e.Name.LocalName == "User");
        if (user is null) return null;

        string Text(string name) => user.Elements().FirstOrDefault(e => e.Name.LocalName == name)?.Value ?? string.Empty;
        var title = Text("Title");
        var firstNames = Text("FirstNames");
        var lastName = Text("LastName");
        var baseName = (lastName + ", " + firstNames).Trim().Trim(',').Trim();
        return new AltatecStaff
        {
            DbId = int.TryParse(Text("DBID"), out var dbId) ? dbId : 0,
            StaffGuid = Guid.TryParse(Text("GUID"), out var g) ? g : null,
            Title = title,
            FirstNames = firstNames,
            LastName = lastName,
            DisplayName = string.IsNullOrWhiteSpace(title) ? baseName : $"{baseName} ({title})",
            NationalCode = NullIfEmpty(Text("NationalCode")),
            JobTitle = NullIfEmpty(user.Elements().FirstOrDefault(e => e.Name.LocalName == "Category")?
                .Elements().FirstOrDefault(e => e.Name.LocalName == "Description")?.Value),
            Username = NullIfEmpty(user.Attribute("Security1")?.Value),
            IsActive = string.Equals(Text("ActiveALTATECUser"), "Y", StringComparison.OrdinalIgnoreCase),
            IsDoctor = string.Equals(Text("Consulter"), "Y", StringComparison.OrdinalIgnoreCase),
        };
    }

    private static string? NullIfEmpty(string? value) => string.IsNullOrWhiteSpace(value) ? null : value;
}
