using System.Net.Http.Json;
using System.Text.Json.Nodes;
using System.Xml;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using VelraTix.Core.Enums;
using VelraTix.Core.IntegratedClient.FunctionParameters;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Models.Broker;
using VelraTix.Helpers;
using VelraTix.PlatformServices;
using VelraTix.Tests.Services;

namespace VelraTix.Tests.App;

/// <summary>
/// The HTTP broker as the app joins it: HeartbeatBackgroundService over BrokerApiClient (Broker.Url)
/// hands the file-backs it finds pending to FileBackProcessorService, which files them into the
/// SystmOne stand-in through the default (S1Connector) channel and reports to the broker stand-in.
/// </summary>
[Collection("AppSettings")]
public sealed class BrokerFileBackTests : IAsyncLifetime
{
    private const string Patient = "9990005678";

    private SystmOneStandIn _systmOne;
    private ServicesHost _host;
    private readonly HttpClient _http = new();

    public Task InitializeAsync()
    {
        _systmOne = new SystmOneStandIn();
        _host = new ServicesHost(s => s
            .AddSingleton<IConfiguration>(new ConfigurationBuilder().Build())
            .AddSingleton<IBrokerApiClient, BrokerApiClient>()
            .AddSingleton<HeartbeatBackgroundService>()
            .AddSingleton<S1Connector>()
            .AddSingleton<IFiledFileBackTracker>(_ => new FiledFileBackTracker(NullLogger<FiledFileBackTracker>.Instance, Path.Combine(_systmOne.DataDir, "filed.json")))
            .AddSingleton<ISystmOneFileBackChannel, LegacySystmOneFileBackChannel>()
            .AddSingleton<FileBackProcessorService>());
        SystmOneStandIn.SetAppSettings(("Broker.Url", _host.BackendUrl + "/api/broker"));
        return Task.CompletedTask;
    }

    internal static string EncodedEnvelope(string payload = null)
    {
        var record = new UpdatePatientRecord
        {
            NHSNumber = Patient,
            Message = "Referred to the falls service",
            Date = DateTime.Now,
            SnomedCodes = new List<SnomedCode> { new() { Title = "Referral to falls service", Code = "427144002" } },
        };
        using var sw = new StringWriter();
        using (var writer = XmlWriter.Create(sw, new XmlWriterSettings { OmitXmlDeclaration = true, ConformanceLevel = ConformanceLevel.Fragment }))
        {
            record.WriteXml(writer);
        }
        return Base64Helper.Encode(payload ??
            $"<ClientIntegrationRequest><APIKey>{SystmOneStandIn.ApiKey}</APIKey><DeviceID>{SystmOneStandIn.AcceptedDevice}</DeviceID><DeviceVersion>1.0</DeviceVersion>" +
            $"<RequestUID>FB-1</RequestUID><Function>UpdatePatientRecord</Function><FunctionVersion>1.0</FunctionVersion>" +
            $"<FunctionParameters>{sw}</FunctionParameters></ClientIntegrationRequest>");
    }

    private async Task<JsonObject> BrokerState() =>
        (await _http.GetFromJsonAsync<JsonObject>(_host.BackendUrl + "/admin/broker/state"))!;

    private async Task<List<JsonNode>> Reports(string kind) =>
        (await BrokerState())["reports"]!.AsArray().Where(r => (string)r!["kind"] == kind).Select(r => r!["body"]).ToList();

    [Fact]
    public async Task A_heartbeat_picks_up_a_pending_fileback_which_is_filed_into_SystmOne_and_reported()
    {
        var machineId = VelraTix.Core.Helpers.Helpers.GetMachineId();
        (await _http.PostAsJsonAsync(_host.BackendUrl + "/admin/broker/filebacks",
            new { machine_id = machineId, xml = EncodedEnvelope(), client_record_id = 7 })).EnsureSuccessStatusCode();
        using var heartbeat = _host.Get<HeartbeatBackgroundService>();
        heartbeat.FileBackRequestsReceived += _host.Get<FileBackProcessorService>().OnFileBackRequestsReceived;

        heartbeat.UpdateContext(SystmOneStandIn.AcceptedDevice, "A81001", "ORG-1001", ClinicalSystem.SystmOne);
        heartbeat.Start();
        var deadline = DateTime.UtcNow.AddSeconds(15);
        while (!(await Reports("fileback_result")).Any() && DateTime.UtcNow < deadline) await Task.Delay(100);

        Assert.Equal("ORG-1001", (string)(await BrokerState())["machines"]![machineId]!["organization_id"]);
        Assert.Single(await Reports("fileback_ack"));
        var result = Assert.Single(await Reports("fileback_result"));
        Assert.Equal(("success", 7), ((string)result!["message"], (int)result["client_record_id"]));
        Assert.Contains("427144002", _systmOne.PatientRecord(Patient));
    }

    [Fact]
    public async Task A_redelivered_fileback_is_reported_without_a_second_send_and_a_payload_that_is_not_xml_fails()
    {
        var processor = _host.Get<FileBackProcessorService>();
        var broker = _host.Get<IBrokerApiClient>();
        var request = new FileBackPayload { RequestId = "req-1", ClientRecordId = 7, XmlPayload = EncodedEnvelope() };

        await processor.ProcessFileBackRequestAsync(request, broker);
        await processor.ProcessFileBackRequestAsync(request, broker);
        await processor.ProcessFileBackRequestAsync(new FileBackPayload { RequestId = "req-2", XmlPayload = EncodedEnvelope("not xml") }, broker);

        Assert.Single(System.Text.RegularExpressions.Regex.Matches(_systmOne.PatientRecord(Patient), "427144002"));
        Assert.Equal(new[] { "success:True", "success (already filed):True", "Invalid XML payload:False" },
            (await Reports("fileback_result")).Select(r => $"{(string)r!["message"]}:{(bool)r["success"]}"));
    }

    [Fact]
    public async Task An_unreachable_broker_or_one_without_host_events_answers_rather_than_throws()
    {
        var logger = NullLogger<BrokerApiClient>.Instance;
        var offline = new BrokerApiClient(_http, "http://127.0.0.1:1/api/broker", logger);
        var noHostEvents = new BrokerApiClient(_http, _host.BackendUrl + "/api/no-broker", logger);

        Assert.Null(await offline.SendHeartbeatAsync(new HeartbeatRequest { MachineId = "M-1" }));
        Assert.Equal(HostEventDelivery.Unreachable, (await offline.PostHostEventsAsync(Array.Empty<HostEvent>())).Delivery);
        Assert.Equal(HostEventDelivery.Unsupported, (await noHostEvents.PostHostEventsAsync(Array.Empty<HostEvent>())).Delivery);
        Assert.False(await _host.Get<IBrokerApiClient>().AckFileBackAsync("no-such-request"));
    }

    public async Task DisposeAsync()
    {
        _http.Dispose();
        await _host.DisposeAsync();
        _systmOne.Dispose();
    }
}
