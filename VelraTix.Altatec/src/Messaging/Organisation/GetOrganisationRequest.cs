/*
 * Builds the organisation interop request and reads its XML reply. ParseFirst parses the reply
 * once and resolves the root's default namespace. It reads the first Organisation under
 * OrganisationList into two views: a general organisation entity and the ALTATEC location
 * identifiers. It then passes the same document and namespace to ParseCurrentUser, which picks the
 * User whose DBID matches the configured role id. Small helpers turn blank strings into null and
 * read Y flags.
 */
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using VelraTix.Core.Models.EMISAPI;
using VelraTix.Altatec.Entities;
using VelraTix.Altatec.Messaging.Interop;

namespace VelraTix.Altatec.Messaging.Organisation;

public sealed class GetOrganisationRequest : AltatecMessage<GetOrganisationRequest>, IAltatecInteropRequest
{
    protected override string XmlRoot => "PatientAPI";

    string IAltatecInteropRequest.MethodName => "Altatec.Interop.PatientAPI.GetOrganisation";
    string IAltatecInteropRequest.Content => ToString();

    [XmlElement("UserGuid")]
    public string UserGuid { get; set; } = string.Empty;

    [XmlElement("ExternalPartyKey")]
    public string ExternalPartyKey { get; set; } = string.Empty;
}

/// <summary>
/// Parser for the GetOrganisation response. Element lookups use the root's default namespace;
/// the first Organisation under OrganisationList is read, and the current user is taken from
/// UserList when one is configured.
/// </summary>
internal static class GetOrganisationResponse
{
    /// <summary>
    /// Returns three nulls when no Organisation is found. Otherwise the first two items are set and
    /// the third depends on settings. Malformed XML makes XDocument.Parse throw, and nothing here
    /// catches it.
    /// </summary>
    internal static (Entities.Organisation? Organisation, AltatecOrganisation? AltatecOrganisation, AltatecStaff? CurrentUser) ParseFirst(
        string xml, AltatecSettings? settings = null)
    {
        var doc = XDocument.Parse(xml);
        // Using the root's default namespace lets lookups work whether or not the reply declares
        // an xmlns. With no xmlns, names match unqualified elements.
        XNamespace ns = doc.Root?.GetDefaultNamespace() ?? XNamespace.None;

        // Only the first Organisation is read, and any later ones in the list are ignored.
        XElement? org = doc.Root?.Element(ns + "OrganisationList")?.Element(ns + "Organisation");
        if (org == null)
        {
            return (null, null, null);
        }
        XElement? address = org.Element(ns + "Address");
        XElement? locationType = org.Element(ns + "LocationTypeID");

        // Code and name are read once because both views share them. Missing elements become empty
        // strings, not null.
        var nationalCode = org.Element(ns + "NationalCode")?.Value ?? string.Empty;
        var orgName = org.Element(ns + "LocationName")?.Value ?? string.Empty;
        // DbId falls back to 0 when DBID is missing or not an integer. Address is null only when
        // the Address element is absent; otherwise each blank part becomes null.
        var organisation = new Entities.Organisation
        {
            DbId = int.TryParse(org.Element(ns + "DBID")?.Value, out var id) ? id : 0,
            Guid = org.Element(ns + "GUID")?.Value ?? string.Empty,
            Name = orgName,
            NationalCode = nationalCode,
            Telephone = NullIfEmpty(org.Element(ns + "Telephone1")?.Value),
            Email = NullIfEmpty(org.Element(ns + "Email")?.Value),
            Address = address == null ? null : new OrganisationAddress(
                NullIfEmpty(address.Element(ns + "HouseNameFlat")?.Value),
                NullIfEmpty(address.Element(ns + "Street")?.Value),
                NullIfEmpty(address.Element(ns + "Village")?.Value),
                NullIfEmpty(address.Element(ns + "Town")?.Value),
                NullIfEmpty(address.Element(ns + "County")?.Value),
                NullIfEmpty(address.Element(ns + "PostCode")?.Value)),
        };

        var altatecOrg = new AltatecOrganisation
        {
            Code = nationalCode,
            Name = orgName,
            LocationGUID = org.Element(ns + "GUID")?.Value ?? string.Empty,
            LocationRefId = org.Element(ns + "RefID")?.Value ?? string.Empty,
            LocationTypeGUID = locationType?.Element(ns + "GUID")?.Value ?? string.Empty,
            LocationTypeRefId = locationType?.Element(ns + "RefID")?.Value ?? string.Empty
        };

        // The user lookup needs the whole document, because UserList is read from the root and not
        // from inside Organisation.
        AltatecStaff? currentUser = ParseCurrentUser(doc, ns, settings);
        return (organisation, altatecOrg, currentUser);
    }

    /// <summary>
    /// Resolves the logged-in ALTATEC user from the response's user list.
    /// Match by DBID equal to the configured CurrentUser.UserInRoleId;
    /// returns null when none is configured or nothing matches.
    /// </summary>
    private static AltatecStaff? ParseCurrentUser(XDocument doc, XNamespace ns, AltatecSettings? settings)
    {
        // A null settings, a missing CurrentUser, a null role id or a role id of 0 all mean no
        // user is configured.
        if (settings?.CurrentUser?.UserInRoleId is not { } targetDbId || targetDbId == 0)
        {
            return null;
        }

        // Users whose DBID is missing or not numeric never match. With duplicate DBIDs, the first
        // in document order wins.
        var userEl = doc.Root?.Element(ns + "UserList")?
            .Elements(ns + "User")
            .FirstOrDefault(u => int.TryParse(u.Element(ns + "DBID")?.Value, out var dbId) && dbId == targetDbId);
        if (userEl == null)
        {
            return null;
        }

        var title = userEl.Element(ns + "Title")?.Value ?? string.Empty;
        var firstNames = userEl.Element(ns + "FirstNames")?.Value ?? string.Empty;
        var lastName = userEl.Element(ns + "LastName")?.Value ?? string.Empty;

        // StaffGuid is null when GUID is not a valid Guid. Username comes from the Security1
        // attribute rather than a child element.
        return new AltatecStaff
        {
            DbId = int.TryParse(userEl.Element(ns + "DBID")?.Value, out var dbId) ? dbId : 0,
            StaffGuid = Guid.TryParse(userEl.Element(ns + "GUID")?.Value, out var g) ? g : null,
            Title = title,
            FirstNames = firstNames,
            LastName = lastName,
            DisplayName = BuildDisplayName(title, firstNames, lastName),
            NationalCode = NullIfEmpty(userEl.Element(ns + "NationalCode")?.Value),
            JobTitle = NullIfEmpty(userEl.Element(ns + "Category")?.Element(ns + "Description")?.Value),
            Username = NullIfEmpty(userEl.Attribute("Security1")?.Value),
            IsActive = IsYes(userEl.Element(ns + "ActiveALTATECUser")?.Value),
            IsDoctor = IsYes(userEl.Element(ns + "Consulter")?.Value),
        };
    }

    private static string BuildDisplayName(string title, string firstNames, string lastName)
    {
        // Example: last "Smith" with first "" gives "Smith, ", which trims to "Smith". Last ""
        // with first "Ann" gives ", Ann", which trims to "Ann". A title "Dr" then yields "Smith
        // (Dr)".
        var baseName = (lastName + ", " + firstNames).Trim().Trim(',').Trim();
        return string.IsNullOrWhiteSpace(title)
            ? baseName
            : $"{baseName} ({title})";
    }

    /// <summary>
    /// Only "Y", in either case, counts as true. Null, "N", "Yes" and any other value are false.
    /// </summary>
    private static bool IsYes(string? value) =>
        string.Equals(value, "Y", StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Whitespace-only values count as empty, so "  " also becomes null.
    /// </summary>
    private static string? NullIfEmpty(string? value) =>
        string.IsNullOrWhiteSpace(value) ? null : value;
}
