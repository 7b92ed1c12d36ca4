using System.Globalization;
using System.IO.Compression;
using System.Xml.Linq;
using VelraTix.Altatec.Contracts;
using VelraTix.Altatec.Entities.Errors;
using VelraTix.Altatec.Messaging.ClinicalEvents;
using VelraTix.Altatec.Messaging.Medication;
using VelraTix.Core.ProactiveCare;

namespace VelraTix.Tests.Altatec;

/// <summary>
/// The Altatec client as the program registers it (AddAltatec), against the loopback stand-in.
/// </summary>
// Writes the test host's appSettings, as WhatsAppServiceTests does: one collection keeps them apart.
[Collection("AppSettings")]
public sealed class AltatecClientTests : IDisposable
{
    private readonly AltatecStandInSession _session = new();

    public void Dispose() => _session.Dispose();

    private IAltatecService Service => _session.Get<IAltatecService>();

    private async Task BindAsync() =>
        Assert.True((await Service.Bind(AltatecStandInSession.Cdb.ToString())).IsSuccess);

    [Fact]
    public async Task Bind_ReadsUserInRoleFromFrame_AndAutoLogonGivesUserAndKeys()
    {
        var result = await Service.Bind(AltatecStandInSession.Cdb.ToString());

        Assert.True(result.IsSuccess, result.Error?.Message);
        Assert.Equal(AltatecStandInSession.Cdb, Service.BoundCdbNumber);
        Assert.Equal("Dr Ann Example", Service.GetCurrentUser().Value.UserDisplayName);
        Assert.Equal(Guid.Parse(AltatecStandInSession.LoggedOnUser), Service.Settings.UserInRoleGuid);
        Assert.Contains("VIEW_CARERECORD_SUMMARY", Service.Settings.SecurityKeys);
    }

    [Fact]
    public async Task Bind_WithNobodyLoggedOnToTheFrame_FailsAsUserNotResolved()
    {
        _session.SetFrame(string.Empty, "1001");

        var result = await Service.Bind(AltatecStandInSession.Cdb.ToString());

        Assert.IsType<AltatecUserNotResolvedError>(result.Error);
    }

    [Fact]
    public async Task CurrentPatientRecord_IsReadForEachPatientOpenedInTheFrame()
    {
        await BindAsync();
        var reader = _session.Get<IAltatecClinicalRecordReader>();

        var first = await Service.GetCurrentPatient();
        var firstEvents = await reader.GetCurrentPatientEventsAsync(lookbackDays: 36500);
        _session.SetFrame(AltatecStandInSession.LoggedOnUser, "1002");
        var second = await Service.GetCurrentPatient();
        var secondEvents = await reader.GetCurrentPatientEventsAsync(lookbackDays: 36500);

        Assert.Equal(("Margaret", "Lowry", "9990001001"), (first.Value.FirstName, first.Value.LastName, first.Value.NhsNumber));
        Assert.Equal(new[] { "59621000", "72313002" }, firstEvents.Select(e => e.Code));
        Assert.Equal("148", firstEvents.Single(e => e.Code == "72313002").Value);
        Assert.Equal("Daniel", second.Value.FirstName);
        Assert.Equal("Asthma", Assert.Single(secondEvents).Term);
    }

    [Fact]
    public async Task FileRecord_AddsTheConsultationAndItsAttachment_ToTheRecordReadBack()
    {
        await BindAsync();
        await Service.GetCurrentPatient();
        var letter = Path.Combine(_session.DataDir, "..", "letter.txt");
        await File.WriteAllTextAsync(letter, "Referral letter");
        var today = DateTime.Today.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        XNamespace mr = "http://www.altatec.com/emisopen/MedicalRecord";
        var consultation = new XElement(mr + "MedicalRecord",
            new XElement(mr + "PatientID", "1001"),
            new XElement(mr + "ConsultationList", new XElement(mr + "Consultation",
                new XElement(mr + "AssignedDate", today),
                new XElement(mr + "ElementList", new XElement(mr + "ConsultationElement",
                    new XElement(mr + "Event",
                        new XElement(mr + "DBID", "200150"),
                        new XElement(mr + "AssignedDate", today),
                        new XElement(mr + "Code", new XElement(mr + "Value", "246A."), new XElement(mr + "Scheme", "READ2"),
                            new XElement(mr + "Term", "Diastolic blood pressure"), new XElement(mr + "MapCode", "1091811000000102"), new XElement(mr + "MapScheme", "SNOMED")),
                        new XElement(mr + "NumericValue", new XElement(mr + "Value", "86"), new XElement(mr + "Units", "mmHg"))))))),
            new XElement(mr + "AttachmentList", new XElement(mr + "Attachment", new XElement(mr + "Address", letter))));

        var filed = await Service.FileRecord(1001, consultation.ToString(), letter);
        var events = await _session.Get<IAltatecClinicalRecordReader>().GetCurrentPatientEventsAsync(lookbackDays: 36500);
        var record = XElement.Parse((await Service.GetMedicalRecord()).Value);

        Assert.True(filed.IsSuccess, filed.Error?.Message);
        Assert.Equal("86", events.Single(e => e.Code == "1091811000000102").Value);
        var stored = Path.Combine(_session.DataDir, "attachments", record.Descendants(mr + "Attachment").Single().Element(mr + "Address")!.Value);
        using var gzip = new GZipStream(File.OpenRead(stored), CompressionMode.Decompress);
        Assert.Equal("Referral letter", await new StreamReader(gzip).ReadToEndAsync());
    }

    [Fact]
    public async Task OutcomeAccessDenied_ReachesTheCallerAsAccessDeniedError_OtherOutcomesAsTheirDetail()
    {
        await BindAsync();
        _session.RevokeSecurityKey("VIEW_CARERECORD_SUMMARY");

        var denied = await Service.GetMedicalRecord(1001);
        var missing = await Service.GetPatientDemographics(4242);

        Assert.IsType<AltatecAccessDeniedError>(denied.Error);
        Assert.Equal("Patient 4242 not found", missing.Error?.Message);
    }

    [Fact]
    public async Task AppointmentSessionsAndSlots_ListForOneDay()
    {
        await BindAsync();
        var day = new DateTimeOffset(2027, 1, 15, 0, 0, 0, TimeSpan.Zero);

        var sessions = AltatecAppointmentBookParser.ParseSessions((await Service.GetAppointmentSessions(0, null, day, day)).Value);
        var slots = AltatecAppointmentBookParser.ParseSlots((await Service.GetSlotsForSession(501)).Value);

        Assert.Equal(new long[] { 501, 502 }, sessions.Select(s => s.Id));
        Assert.Equal(new[] { "1001", null, "1002" }, slots.Select(s => s.PatientKey));
        Assert.Equal("Asthma review", slots[2].Reason);
    }

    [Fact]
    public void ClinicalEvents_FromABrokenResponse_KeepEveryEventBeforeTheBreak()
    {
        var xml = "<MedicalRecord><EventList>"
            + "<Event><DBID>1</DBID><Code><Value>A</Value></Code></Event>"
            + "<Event><DBID>2</DBID><Code><Value>B</Value></Code></Event>"
            + "<Event><DBID>3</DBID><Code><Value>C</Value></Code></Event>"
            + "</EventList><ConsultationList>";

        var result = GetClinicalEventsResponse.Parse(xml);

        Assert.Equal(new[] { "A", "B", "C" }, result.Events.Select(e => e.Code!.Value));
    }

    [Fact]
    public void Medications_FromATruncatedResponse_AreNotReadAsNone()
    {
        Assert.Throws<FormatException>(() => GetMedicationsResponse.Parse("<MedicationIssueList><MedicationIssue><DrugDescription>Ramipril"));
    }
}
