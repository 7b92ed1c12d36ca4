using System.Net.Http.Json;
using System.Text.Json.Nodes;
using Microsoft.Extensions.DependencyInjection;
using VelraTix.Altatec.Contracts;
using VelraTix.ClinicalObserver;
using VelraTix.Core.Enums;
using VelraTix.Helpers;
using VelraTix.PlatformServices;
using VelraTix.Services;
using VelraTix.Tests.Altatec;
using ClinicalSystem = VelraTix.Core.Enums.ClinicalSystem;

namespace VelraTix.Tests.App;

/// <summary>
/// What the app's composition does under its own App.config against the stand-ins, which name one
/// practice (A81001, ORG-1001 at the backend): the broker's file-back through the heartbeat, the
/// Altatec-bound EHR retrieval, and a file_back request over the MidaTo WebSocket.
/// </summary>
[Collection("AppSettings")]
public sealed class StandInPracticeTests
{
    private const string Patient = "9990005678";

    private readonly HttpClient _http = new();

    private static async Task<T> UntilAsync<T>(Func<Task<T>> read, Func<T, bool> done)
    {
        var deadline = DateTime.UtcNow.AddSeconds(20);
        var value = await read();
        while (!done(value) && DateTime.UtcNow < deadline)
        {
            await Task.Delay(100);
            value = await read();
        }
        return value;
    }

    [Fact]
    public async Task A_fileback_queued_at_the_broker_is_delivered_by_the_heartbeat_into_the_SystmOne_record()
    {
        // The modern channel counts SystmOne as running by its window title, which only Windows
        // has; the socket channel is the one that runs here.
        await using var app = new AppStandIns(configure: s => s.AddSingleton<ISystmOneFileBackChannel, LegacySystmOneFileBackChannel>());
        (await _http.PostAsJsonAsync(app.BackendUrl + "/admin/broker/filebacks", new
        {
            machine_id = VelraTix.Core.Helpers.Helpers.GetMachineId(), xml = BrokerFileBackTests.EncodedEnvelope(), client_record_id = 7,
        })).EnsureSuccessStatusCode();
        var heartbeat = app.Get<HeartbeatBackgroundService>();
        heartbeat.FileBackRequestsReceived += app.Get<FileBackProcessorService>().OnFileBackRequestsReceived;

        heartbeat.UpdateContext(SystmOneStandIn.AcceptedDevice, "A81001", "ORG-1001", ClinicalSystem.SystmOne);
        heartbeat.Start();
        var results = await UntilAsync(
            async () => (await _http.GetFromJsonAsync<JsonObject>(app.BackendUrl + "/admin/broker/state"))!["reports"]!.AsArray()
                .Where(r => (string)r!["kind"] == "fileback_result").ToList(),
            reports => reports.Count > 0);

        Assert.True(heartbeat.HasFullContext);
        Assert.Equal("success", (string)Assert.Single(results)!["body"]!["message"]);
        Assert.Contains("427144002", app.SystmOne.PatientRecord(Patient));
    }

    [Fact]
    public async Task An_Altatec_bound_retrieval_matches_the_NHS_number_and_returns_the_patient_and_coded_record()
    {
        await using var app = new AppStandIns(altatec: true);
        Assert.True((await app.Get<IAltatecService>().Bind(AltatecStandInSession.Cdb.ToString())).IsSuccess);
        var observer = app.Get<IClinicalObserver>();
        observer.Start();
        var coordinator = app.Get<IEhrRetrievalCoordinator>();
        await UntilAsync(() => Task.FromResult(coordinator.BoundSystem), bound => bound == ClinicalSystem.ALTATEC);

        var patient = await coordinator.RetrieveEhrByNhsNumberAsync("9990001001");
        var unknown = await coordinator.RetrieveEhrByNhsNumberAsync("9990009999");

        Assert.Equal(("9990001001", "Margaret", "Lowry"), (patient.NHSNumber, patient.FirstName, patient.LastName));
        Assert.Contains(patient.ClinicalEvents, e => e.Code == "59621000");
        Assert.Null(unknown);
    }

    [Fact]
    public void A_day_first_coded_record_read_on_a_month_first_machine_keeps_the_newer_problem_and_a_recent_refusal()
    {
        static string Event(string date, string code, string extra = "") =>
            $"<Event><AssignedDate>{date}</AssignedDate><Code><MapScheme>SNOMED</MapScheme><MapCode>{code}</MapCode><Term>t</Term></Code>{extra}</Event>";
        static string Record(string body) => $"<MedicalRecord xmlns=\"http://www.altatec.com/emisopen/MedicalRecord\">{body}</MedicalRecord>";
        var problem = "<Problem><ProblemStatus>1</ProblemStatus></Problem>";
        var refused = DateTime.Today.Day > 12 ? DateTime.Today : DateTime.Today.AddDays(-DateTime.Today.Day);
        var culture = System.Globalization.CultureInfo.CurrentCulture;
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("en-US");
        try
        {
            var data = AltatecCodedRecordParser.Parse(Record("<ConsultationList><Consultation><ElementList>" +
                $"<ConsultationElement><Header><Term>Problem</Term></Header>{Event("02/03/2026", "38341003", problem)}</ConsultationElement>" +
                $"<ConsultationElement><Header><Term>Problem</Term></Header>{Event("03/02/2026", "38341003", problem)}</ConsultationElement>" +
                "</ElementList></Consultation></ConsultationList>"));
            var consent = AltatecCodedRecordParser.DetermineSmsConsent(Record(
                $"<EventList>{Event(refused.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture), "513631000000106")}</EventList>"));

            Assert.Equal("02/03/2026", Assert.Single(data.ProblemCodes).AssignedDate);
            Assert.False(consent);
        }
        finally
        {
            System.Globalization.CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public async Task A_file_back_sent_over_the_MidaTo_WebSocket_is_filed_into_SystmOne_and_answered()
    {
        await using var app = new AppStandIns();
        var resilience = app.Get<S1ResilienceService>();
        app.Get<FilebackService>().SetupFilebackService(resilience);
        resilience.Start();
        var connected = await UntilAsync(() => _http.GetFromJsonAsync<JsonObject>(app.BackendUrl + "/ws/answers"),
            state => state!["connected"]!.AsArray().Count > 0);
        Assert.Single(connected!["connected"]!.AsArray());

        (await _http.PostAsJsonAsync(app.BackendUrl + "/ws/send", new { id = "42", type = "file_back", xml = BrokerFileBackTests.EncodedEnvelope() }))
            .EnsureSuccessStatusCode();
        var answers = await UntilAsync(() => _http.GetFromJsonAsync<JsonObject>(app.BackendUrl + "/ws/answers"),
            state => state!["answers"]!.AsArray().Any(a => a!["json"]?["data"] != null));
        resilience.Stop();

        var data = JsonNode.Parse((string)answers!["answers"]!.AsArray().Last(a => a!["json"]?["data"] != null)!["json"]!["data"]!)!;
        Assert.Equal(("42", "Successful!"), ((string)data["id"], (string)data["message"]));
        Assert.Contains("<Function>UpdatePatientRecord</Function>", Base64Helper.Decode((string)data["xml"]));
        Assert.Contains("427144002", app.SystmOne.PatientRecord(Patient));
    }
}
