// Stands in for the SystmOne desktop client's local integration API: the functions the VelraTix
// client calls, answered from the files in the data folder:
//   Patients/<NHS number>.xml   one patient record each (Identity, Demographics, Clinical, Medication)
//   CurrentPatient.txt          NHS number of the patient open in SystmOne
//   Organisation.xml            the site and its users (LoggedOn="true" marks the signed-in user)
//   Devices.xml                 integration devices and whether each was accepted or refused
//   Diary.xml, AppointmentSlots.xml
using System.Globalization;
using System.Xml.Linq;

namespace Stubs.SystmOne;

public sealed class SystmOneException : Exception
{
    public SystmOneException(string message) : base(message) { }
}

public sealed class SystmOneRecords
{
    private static readonly string[] Functions =
        { "GetFunctions", "GetOrganisationMetaData", "GetPatientRecord", "UpdatePatientRecord", "GetDiary", "GetAppointmentSlots" };

    private readonly string _dataDir;
    private readonly object _gate = new();

    public SystmOneRecords(string dataDir)
    {
        _dataDir = dataDir;
    }

    public XElement Handle(string function, string deviceId, XElement parameters)
    {
        lock (_gate)
        {
            // An empty DeviceID is how a client asks to be issued one; SystmOne records it as an
            // accepted device (the stand-in takes the Device Manager approval as given).
            if (function == "GetFunctions" && string.IsNullOrEmpty(deviceId))
            {
                deviceId = RegisterDevice();
            }
            else
            {
                CheckDevice(deviceId);
            }

            return function switch
            {
                "GetFunctions" => new XElement("Response",
                    new XElement("DeviceID", deviceId),
                    new XElement("Functions", Functions.Select(f => new XElement("Function", f)))),
                "GetOrganisationMetaData" => GetOrganisationMetaData(parameters),
                "GetPatientRecord" => GetPatientRecord(parameters),
                "UpdatePatientRecord" => UpdatePatientRecord(parameters),
                "GetDiary" => new XElement("Response", new XElement("Diary", InRange(Load("Diary.xml").Elements("Entry"), parameters))),
                "GetAppointmentSlots" => new XElement("Response", new XElement("AppointmentSlots", InRange(Load("AppointmentSlots.xml").Elements("Slot"), parameters))),
                _ => throw new SystmOneException($"Function '{function}' is not supported"),
            };
        }
    }

    private string RegisterDevice()
    {
        var devices = Load("Devices.xml");
        var id = Guid.NewGuid().ToString().ToUpperInvariant();
        devices.Add(new XElement("Device", new XAttribute("ID", id), new XAttribute("Status", "Accepted")));
        Save(devices, Path.Combine(_dataDir, "Devices.xml"));
        return id;
    }

    private void CheckDevice(string deviceId)
    {
        if (string.IsNullOrWhiteSpace(deviceId))
        {
            throw new SystmOneException("DeviceID is invalid");
        }

        var device = Load("Devices.xml").Elements("Device")
            .FirstOrDefault(d => string.Equals((string)d.Attribute("ID"), deviceId, StringComparison.OrdinalIgnoreCase));
        if ((string)device?.Attribute("Status") != "Accepted")
        {
            throw new SystmOneException($"DeviceID [{deviceId}] has been refused");
        }
    }

    private XElement GetOrganisationMetaData(XElement parameters)
    {
        var organisation = Load("Organisation.xml");
        var users = organisation.Element("Users")?.Elements("User") ?? Enumerable.Empty<XElement>();
        if (parameters.Element("LoggedOnUserOnly") is not null)
        {
            users = users.Where(u => (string)u.Attribute("LoggedOn") == "true");
        }

        return new XElement("Response",
            new XElement(organisation.Element("Site")),
            new XElement("Users", users.Select(u => new XElement("User", u.Elements()))));
    }

    private XElement GetPatientRecord(XElement parameters)
    {
        var record = XElement.Load(PatientPath(parameters));
        var filter = parameters.Element("Filter");
        // No filter returns the whole record; a filter returns the sections it names.
        bool Wants(string section) => filter is null || filter.Element(section) is not null;

        var response = new XElement("Response", new XElement(record.Element("Identity")));
        if (Wants("Demographics") && record.Element("Demographics") is { } demographics)
        {
            response.Add(new XElement(demographics));
        }
        if (Wants("ClinicalCodes"))
        {
            var events = record.Element("Clinical")?.Elements("Event") ?? Enumerable.Empty<XElement>();
            response.Add(new XElement("Clinical", InRange(events, filter, "MinEntryDate", "MaxEntryDate")));
        }
        if (Wants("Medication") && record.Element("Medication") is { } medication)
        {
            response.Add(new XElement(medication));
        }
        return response;
    }

    private XElement UpdatePatientRecord(XElement parameters)
    {
        var path = PatientPath(parameters);
        var record = XElement.Load(path);
        var user = LoggedOnUser();
        var doneBy = string.Join(" ", new[] { "Title", "FirstName", "Surname" }
            .Select(n => user?.Element(n)?.Value).Where(v => !string.IsNullOrEmpty(v)));
        var doneAt = Load("Organisation.xml").Element("Site")?.Element("Name")?.Value;
        var now = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);

        XElement NewEvent(params object[] content) =>
            new("Event", new XAttribute("DateTime", now), new XAttribute("DoneBy", doneBy), new XAttribute("DoneAt", doneAt ?? string.Empty), content);

        var filed = new List<XElement>();
        var clinical = parameters.Element("Clinical");
        foreach (var numeric in clinical?.Elements("Numeric") ?? Enumerable.Empty<XElement>())
        {
            var code = (string)numeric.Attribute("Code");
            CheckCode("Snomed", code);
            filed.Add(NewEvent(new XElement("ClinicalCode",
                new XElement("Code", new XAttribute("Code", code), new XAttribute("Scheme", "Snomed")),
                new XElement("Value", (string)numeric.Attribute("Value")),
                new XElement("Units", (string)numeric.Attribute("Units") ?? string.Empty))));
        }

        foreach (var filedEvent in clinical?.Elements("Event") ?? Enumerable.Empty<XElement>())
        {
            var text = string.Join("\n", filedEvent.Element("Narrative")?.Elements("Line").Select(l => l.Value) ?? Enumerable.Empty<string>());
            var codes = filedEvent.Elements("ClinicalCode").ToList();
            if (codes.Count == 0)
            {
                filed.Add(NewEvent(new XElement("FreeText", text)));
                continue;
            }

            var clinicalCodes = new List<XElement>();
            foreach (var clinicalCode in codes)
            {
                var code = clinicalCode.Element("Code");
                CheckCode((string)code?.Attribute("Scheme"), (string)code?.Attribute("Code"));
                var stored = new XElement(clinicalCode);
                if (!string.IsNullOrEmpty(text))
                {
                    stored.Add(new XElement("FreeText", text));
                }
                clinicalCodes.Add(stored);
            }
            filed.Add(NewEvent(clinicalCodes));
        }

        // Checked before anything is written, so a rejected code files nothing.
        if (record.Element("Clinical") is null)
        {
            record.Add(new XElement("Clinical"));
        }
        record.Element("Clinical")!.Add(filed);
        Save(record, path);
        return new XElement("Response");
    }

    private static void CheckCode(string scheme, string code)
    {
        var valid = scheme switch
        {
            "Snomed" => code is { Length: >= 6 and <= 18 } && code.All(char.IsAsciiDigit),
            "CTV3" => code is { Length: 5 } && code.All(c => char.IsAsciiLetterOrDigit(c) || c == '.'),
            _ => false,
        };
        if (!valid)
        {
            throw new SystmOneException($"Invalid Code '{code}' for scheme '{scheme}'");
        }
    }

    private string PatientPath(XElement parameters)
    {
        var nhsNumber = parameters.Element("Identity")?.Element("NhsNumber")?.Value.Trim();
        if (string.IsNullOrEmpty(nhsNumber))
        {
            var current = Path.Combine(_dataDir, "CurrentPatient.txt");
            nhsNumber = File.Exists(current) ? File.ReadAllText(current).Trim() : null;
            if (string.IsNullOrEmpty(nhsNumber))
            {
                throw new SystmOneException("No patient is selected");
            }
        }

        var path = Path.Combine(_dataDir, "Patients", nhsNumber + ".xml");
        if (!nhsNumber.All(char.IsAsciiDigit) || !File.Exists(path))
        {
            throw new SystmOneException($"No patient found with NHS number {nhsNumber}");
        }
        return path;
    }

    private XElement LoggedOnUser() =>
        Load("Organisation.xml").Element("Users")?.Elements("User").FirstOrDefault(u => (string)u.Attribute("LoggedOn") == "true");

    /// <summary>Keeps the elements whose DateTime attribute falls within the (inclusive) range
    /// the parameters give; a missing bound leaves that side open.</summary>
    private static IEnumerable<XElement> InRange(IEnumerable<XElement> items, XElement parameters,
        string fromName = "DateFrom", string toName = "DateTo")
    {
        var from = ParseDate(parameters?.Element(fromName)?.Value);
        var to = ParseDate(parameters?.Element(toName)?.Value);
        return items
            .Where(i => ParseDate((string)i.Attribute("DateTime")) is not { } at
                        || ((from is null || at >= from) && (to is null || at <= to)))
            .Select(i => new XElement(i));
    }

    private static DateTime? ParseDate(string value) =>
        DateTime.TryParse(value?.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsed) ? parsed : null;

    private XElement Load(string fileName)
    {
        var path = Path.Combine(_dataDir, fileName);
        return File.Exists(path) ? XElement.Load(path) : new XElement(Path.GetFileNameWithoutExtension(fileName));
    }

    private static void Save(XElement element, string path)
    {
        var temp = path + ".tmp";
        element.Save(temp);
        File.Move(temp, path, overwrite: true);
    }
}
