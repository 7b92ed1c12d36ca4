// Stands in for the Altatec clinical system's practice database: the organisation and its users
// (practice.xml), the open desktop frame (frame.xml), the appointment book (appointments.xml) and
// one MR38 medical record a patient (patients/<PatientID>.xml), answering interop messages by name.
using System.Globalization;
using System.Net;
using System.Xml.Linq;

namespace Stubs.Altatec;

internal sealed class PracticeStore
{
    private readonly string _dataDir;
    private readonly object _gate = new();

    public PracticeStore(string dataDir)
    {
        if (!File.Exists(Path.Combine(dataDir, "practice.xml")))
            throw new DirectoryNotFoundException($"No practice.xml in the Altatec data folder '{dataDir}'");
        _dataDir = dataDir;
    }

    public (string UserInRoleGuid, string PatientId) ReadFrame()
    {
        var frame = Load("frame.xml");
        return (frame.Element("UserInRoleGuid")?.Value ?? string.Empty, frame.Element("PatientID")?.Value ?? string.Empty);
    }

    public InteropReply Execute(InteropRequest request, bool fileRecordService)
    {
        lock (_gate)
        {
            var practice = Load("practice.xml");
            if (request.Cdb != practice.Element("Cdb")?.Value)
                return InteropReply.Error($"CDB {request.Cdb} is not known to this service");
            if (string.IsNullOrEmpty(request.ExternalPartyKey))
                return InteropReply.Denied("No external party key supplied");

            var message = request.MessageName[(request.MessageName.LastIndexOf('.') + 1)..];
            var user = practice.Element("UserList")?.Elements("User")
                .FirstOrDefault(u => string.Equals(u.Element("GUID")?.Value, request.Field("UserGuid"), StringComparison.OrdinalIgnoreCase));
            if (user is null)
                return InteropReply.Denied("The user in role is not known to this organisation");
            if (fileRecordService != (message == "FileRecord"))
                return InteropReply.Error($"{request.MessageName} is not served by this endpoint");

            return message switch
            {
                "AutoLogon" => AutoLogon(request, practice, user),
                "RequirePrivoFenActivation" => InteropReply.Ok(new XElement("RequirePrivoFenActivation",
                    new XElement("RequiresAltatecActivation", Keys(user).Count == 0 ? "true" : "false"))),
                "GetOrganisation" => Require(user, "CONFIG_VIEW_ORGANISATIONS", "VIEW_DETAILED_CARERECORD") ?? Organisation(practice),
                "GetPatientDemographics" => Require(user, "PATIENT_FIND") ?? WithRecord(request, Demographics),
                "GetMatchedPatient" => Require(user, "PATIENT_FIND") ?? MatchedPatients(request.Field("MatchedTerms")),
                "GetMedicalRecord" => Require(user, "VIEW_CARERECORD_SUMMARY") ?? WithRecord(request, record => record),
                "GetEvents" => Require(user, "VIEW_CARERECORD_SUMMARY") ?? WithRecord(request, record => Events(record, Days(request))),
                "GetMedicationIssues" => Require(user, "VIEW_CARERECORD_SUMMARY") ?? WithRecord(request, record => Medications(record, Days(request))),
                "GetAppointmentSessions" => Require(user, "VIEW_APPOINTMENT_BOOK") ?? Sessions(request),
                "GetSlotsForSession" or "GetSlotsForSessionV2" => Require(user, "VIEW_APPOINTMENT_BOOK") ?? Slots(request),
                "FileRecord" => Require(user, "MANAGE_CARERECORD_DATA") ?? FileRecord(request),
                _ => InteropReply.Error($"{request.MessageName} is not supported"),
            };
        }
    }

    private static InteropReply AutoLogon(InteropRequest request, XElement practice, XElement user)
    {
        if (request.Field("cdb") != practice.Element("Cdb")?.Value)
            return InteropReply.Error($"AutoLogon: CDB {request.Field("cdb")} is not this organisation");
        var title = user.Element("Title")?.Value;
        return InteropReply.Ok(new XElement("ExternalUserInformation",
            new XElement("UserList",
                new XElement("UserLoginName", user.Attribute("Security1")?.Value),
                new XElement("UserInRoleId", user.Element("DBID")?.Value),
                new XElement("UserInRoleRoleProfileId", user.Element("UserInRoleRoleProfileId")?.Value ?? "0"),
                new XElement("UserInRoleGuid", user.Element("GUID")?.Value),
                new XElement("UserDisplayName", $"{title} {user.Element("FirstNames")?.Value} {user.Element("LastName")?.Value}".Trim())),
            new XElement("SecurityKeysList", Keys(user).Select(k => new XElement("SecurityKey", k)))), outcome: "4");
    }

    private static InteropReply Organisation(XElement practice)
    {
        var users = new XElement(practice.Element("UserList"));
        users.Descendants("SecurityKeysList").Remove();
        return InteropReply.Ok(new XElement("Organisation", new XElement(practice.Element("OrganisationList")), users));
    }

    private static XElement Demographics(XElement record)
    {
        XNamespace ns = record.Name.Namespace;
        return new XElement(ns + "MedicalRecord", record.Element(ns + "PatientID"), record.Element(ns + "Registration"));
    }

    /// <summary>
    /// The patients whose NHS number is the match term, as PatientMatches: each one's registration
    /// (DBID, names, NHS number, address) in a PatientList.
    /// </summary>
    private InteropReply MatchedPatients(string term)
    {
        XNamespace ns = "http://www.altatec.com/emisopen/MedicalRecord";
        var nhsNumber = term.Replace(" ", string.Empty);
        var matches = Directory.GetFiles(Path.Combine(_dataDir, "patients"), "*.xml")
            .Select(file => XElement.Load(file).Element(ns + "Registration"))
            .Where(registration => registration?.Element(ns + "NhsNumber")?.Value.Replace(" ", string.Empty) == nhsNumber && nhsNumber.Length > 0)
            .Select(registration => new XElement(ns + "Patient", registration.Elements()));
        return InteropReply.Ok(new XElement(ns + "PatientMatches", new XElement(ns + "PatientList", matches)));
    }

    private static XElement Events(XElement record, int days)
    {
        XNamespace ns = record.Name.Namespace;
        var cutoff = DateTime.Today.AddDays(-days);
        return new XElement(ns + "MedicalRecord", record.Element(ns + "PatientID"),
            new XElement(ns + "EventList", record.Element(ns + "EventList")?.Elements().Where(e => OnOrAfter(e, cutoff))),
            new XElement(ns + "ConsultationList", record.Element(ns + "ConsultationList")?.Elements().Where(e => OnOrAfter(e, cutoff))));
    }

    private static XElement Medications(XElement record, int days)
    {
        XNamespace ns = record.Name.Namespace;
        var cutoff = DateTime.Today.AddDays(-days);
        return new XElement("MedicationIssueList",
            from medication in record.Element(ns + "MedicationList")?.Elements() ?? []
            where OnOrAfter(medication, cutoff)
            select new XElement("MedicationIssue",
                new XElement("DrugDescription", medication.Element(ns + "Drug")?.Descendants(ns + "Term").FirstOrDefault()?.Value),
                new XElement("LastIssueDate", medication.Element(ns + "AssignedDate")?.Value),
                new XElement("DurationInDays", medication.Element(ns + "Duration")?.Value)));
    }

    private InteropReply Sessions(InteropRequest request)
    {
        if (!TryDate(request.Field("FromDate"), out var from) || !TryDate(request.Field("EndDate"), out var end))
            return InteropReply.Error("Invalid Date Format");
        var site = request.Field("AppSite");
        var sessions = Load("appointments.xml").Elements("AppointmentSession")
            .Where(s => TryDate(s.Element("Date")?.Value, out var day) && day >= from.Date && day <= end)
            .Where(s => site is "" or "0" || s.Element("Site")?.Element("DBID")?.Value == site)
            .Select(s => { var copy = new XElement(s); copy.Elements("Slot").Remove(); return copy; });
        return InteropReply.Ok(new XElement("AppointmentSessionList", sessions));
    }

    private InteropReply Slots(InteropRequest request)
    {
        var session = Load("appointments.xml").Elements("AppointmentSession")
            .FirstOrDefault(s => s.Element("DBID")?.Value == request.Field("AppointmentSessionId"));
        return session is null
            ? InteropReply.Error($"Appointment session {request.Field("AppointmentSessionId")} not found")
            : InteropReply.Ok(new XElement("SlotList", session.Elements("Slot")));
    }

    /// <summary>
    /// Adds each filed consultation (and attachment, its data saved beside the records) to the
    /// patient's stored record.
    /// </summary>
    private InteropReply FileRecord(InteropRequest request)
    {
        var path = RecordPath(request.Field("PatientNumber"));
        if (path is null)
            return InteropReply.Error($"Patient {request.Field("PatientNumber")} not found");

        XElement filed;
        try { filed = XElement.Parse(WebUtility.UrlDecode(request.Field("MrXml"))); }
        catch (System.Xml.XmlException e) { return InteropReply.Error("FileRecord: the medical record is not well formed (" + e.Message + ")"); }

        var filedPatient = filed.Elements().FirstOrDefault(e => e.Name.LocalName == "PatientID")?.Value;
        if (!string.IsNullOrEmpty(filedPatient) && filedPatient != request.Field("PatientNumber"))
            return InteropReply.Error($"FileRecord: the record is for patient {filedPatient}, not {request.Field("PatientNumber")}");

        var consultations = Children(filed, "ConsultationList").ToList();
        if (consultations.Count == 0)
            return InteropReply.Error("FileRecord: the record holds no consultation");

        var attachments = Children(filed, "AttachmentList").ToList();
        foreach (var address in attachments.SelectMany(a => a.Elements().Where(e => e.Name.LocalName == "Address")))
        {
            if (!address.Value.StartsWith("[[DATAGOESHERE") || !int.TryParse(address.Value[14..^2], out var n) || n < 1 || n > request.Attachments.Length)
                return InteropReply.Error($"FileRecord: attachment placeholder {address.Value} has no data");
            var file = Path.Combine(_dataDir, "attachments", $"{request.Field("PatientNumber")}-{Guid.NewGuid():N}.gz");
            Directory.CreateDirectory(Path.GetDirectoryName(file)!);
            File.WriteAllBytes(file, request.Attachments[n - 1]);
            address.Value = Path.GetFileName(file);
        }

        var record = XElement.Load(path);
        XNamespace ns = record.Name.Namespace;
        AppendTo(record, ns + "ConsultationList", consultations);
        if (attachments.Count > 0) AppendTo(record, ns + "AttachmentList", attachments);
        record.Save(path);
        return InteropReply.Ok(new XElement("FileRecordResult",
            new XElement("PatientID", request.Field("PatientNumber")), new XElement("ConsultationsFiled", consultations.Count)));
    }

    private static IEnumerable<XElement> Children(XElement record, string list) =>
        record.Elements().Where(e => e.Name.LocalName == list).SelectMany(e => e.Elements());

    /// <summary>Copies the items into the stored record's list, in the stored record's namespace.</summary>
    private static void AppendTo(XElement record, XName list, IEnumerable<XElement> items)
    {
        var target = record.Element(list);
        if (target is null) record.Add(target = new XElement(list));
        target.Add(items.Select(i => Renamespace(i, list.Namespace)));
    }

    private static XElement Renamespace(XElement element, XNamespace ns) =>
        new(ns + element.Name.LocalName,
            element.Attributes().Where(a => !a.IsNamespaceDeclaration),
            element.Nodes().Select(n => n is XElement child ? Renamespace(child, ns) : n));

    private InteropReply WithRecord(InteropRequest request, Func<XElement, XElement> answer)
    {
        var path = RecordPath(request.Field("PatientNumber"));
        return path is null
            ? InteropReply.Error($"Patient {request.Field("PatientNumber")} not found")
            : InteropReply.Ok(answer(XElement.Load(path)));
    }

    private string RecordPath(string patientNumber)
    {
        if (!int.TryParse(patientNumber, NumberStyles.None, CultureInfo.InvariantCulture, out var id)) return null;
        var path = Path.Combine(_dataDir, "patients", id + ".xml");
        return File.Exists(path) ? path : null;
    }

    private static InteropReply Require(XElement user, params string[] anyOf) =>
        anyOf.Any(Keys(user).Contains) ? null : InteropReply.Denied("Access denied: the user in role lacks " + string.Join(" or ", anyOf));

    private static List<string> Keys(XElement user) =>
        user.Element("SecurityKeysList")?.Elements("SecurityKey").Select(k => k.Value).ToList() ?? [];

    private static int Days(InteropRequest request) => int.TryParse(request.Field("NoOfDays"), out var days) ? days : 180;

    private static bool OnOrAfter(XElement item, DateTime cutoff) =>
        !TryDate(item.Elements().FirstOrDefault(e => e.Name.LocalName == "AssignedDate")?.Value, out var date) || date >= cutoff;

    private static bool TryDate(string text, out DateTime date) =>
        DateTime.TryParseExact(text?.Trim(), ["dd/MM/yyyy", "dd/MM/yyyy HH:mm:ss"], CultureInfo.InvariantCulture, DateTimeStyles.None, out date);

    private XElement Load(string file) => XElement.Load(Path.Combine(_dataDir, file));
}
